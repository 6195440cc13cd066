using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// User inventory singleton: static Subscribe/Unsubscribe<TEnum>(EventType, Action<EventData>) for ARTIKUL_CHANGED, AddUserArtikulByArtikulId(id, delta), GetUserArtikul(userArtikulId), GetUserArtikulByArtikulId, GetUserArtikulLevel, GetCubesCount, GetLuresCount, GetUserLureByUserLureArtikulId, Unlag().
public class UserArtikulController
{
    public int GetCubesCount() { throw new System.NotImplementedException(); }
    public int GetLuresCount() { throw new System.NotImplementedException(); }
    public int GetUserArtikulLevel(int artikulId) { throw new System.NotImplementedException(); }
    public static UserArtikulController Get { get; set; }
    public static void Subscribe<TEnum>(TEnum eventType, Action<UserArtikulController.EventData> callback) { throw new System.NotImplementedException(); }
    public static void Unsubscribe<TEnum>(TEnum eventType, Action<UserArtikulController.EventData> callback) { throw new System.NotImplementedException(); }
    public UserArtikul GetUserArtikul(int userArtikulId) { throw new System.NotImplementedException(); }
    public UserArtikul GetUserArtikulByArtikulId(int artikulId) { throw new System.NotImplementedException(); }
    public UserLureData GetUserLureByUserLureArtikulId(int artikulId) { throw new System.NotImplementedException(); }
    public void AddUserArtikulByArtikulId(int artikulId, int count) { throw new System.NotImplementedException(); }
    public void Unlag() { throw new System.NotImplementedException(); }
    // Inventory change payload: artikulId, count (delta).
    public class EventData
    {
        public int artikulId;
        public int count;
    }
    // Inventory events; members listed below.
    public enum EventType
    {
        ARTIKUL_CHANGED,
    }
}
