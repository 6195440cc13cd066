using System;
using System.Collections.Generic;
using UnityEngine;
using engine.events;

/// <summary>
/// The user's items (UserArtikulStorageData): one row per artikul with its amount. Creatures are
/// items too, one row per creature kind.
/// </summary>
public class UserArtikulController
{
    #region SINGLETONE

    public class EventData
    {
        public int artikulId;
        /// <summary>
        /// The change of the amount, negative when items are spent.
        /// </summary>
        public int count;
    }

    public enum EventType
    {
        ARTIKUL_CHANGED,
    }

    private UserArtikulController()
    {
    }

    private static UserArtikulController _instance = null;
    private static readonly BaseEvent<EventData> Dispatcher = new BaseEvent<EventData>();

    public static UserArtikulController Get
    {
        get { return _instance ?? (_instance = new UserArtikulController()); }
    }

    public static void Subscribe<TEnum>(TEnum eventType, Action<EventData> callback)
    {
        if (Dispatcher.Contains<TEnum>(callback, eventType))
            return;

        Dispatcher.Subscribe<TEnum>(callback, eventType);
    }

    public static void Unsubscribe<TEnum>(TEnum eventType, Action<EventData> callback)
    {
        if (!Dispatcher.Contains<TEnum>(callback, eventType))
            return;

        Dispatcher.Unsubscribe<TEnum>(callback, eventType);
    }

    #endregion

    public UserArtikul GetUserArtikul(int userArtikulId)
    {
        return UserArtikulStorageData.Get.GetObjectByKey(userArtikulId);
    }

    /// <summary>
    /// Null when the user never had the artikul; a spent one keeps its row with amount 0 until
    /// Unlag.
    /// </summary>
    public UserArtikul GetUserArtikulByArtikulId(int artikulId)
    {
        foreach (UserArtikul userArtikul in UserArtikulStorageData.Get.Data.Values)
        {
            if (userArtikul.artikulId == artikulId)
                return userArtikul;
        }
        return null;
    }

    public int GetCubesCount()
    {
        return GetAmount(ArtikulController.Get.GetCubeData().id);
    }

    public int GetLuresCount()
    {
        return GetAmount(ArtikulController.Get.GetLureData().id);
    }

    /// <summary>
    /// Every copy of a creature caught raises its level by one, starting at level 1 (also for a
    /// creature the user does not own).
    /// </summary>
    public int GetUserArtikulLevel(int artikulId)
    {
        return Mathf.Max(1, GetAmount(artikulId));
    }

    /// <summary>
    /// The user's placed lure by its row id.
    /// </summary>
    public UserLureData GetUserLureByUserLureArtikulId(int userLureId)
    {
        return UserLureStorageData.Get.GetObjectByKey(userLureId);
    }

    /// <summary>
    /// Adds count (negative to spend) and saves; the amount is floored at 0. Added instruments also
    /// add their durability to hp, which UserPickController spends hit by hit.
    /// </summary>
    public void AddUserArtikulByArtikulId(int artikulId, int count)
    {
        UserArtikul userArtikul = GetUserArtikulByArtikulId(artikulId);
        if (userArtikul == null)
        {
            if (count <= 0)
                return;

            userArtikul = UserArtikulStorageData.Get.NewObject();
            userArtikul.artikulId = artikulId;
        }

        userArtikul.amount = Mathf.Max(0, userArtikul.amount + count);

        InstrumentForGameData instrument = InstrumentForGameStorageData.Get.GetObjectByKey(artikulId);
        if (count > 0 && instrument != null)
            userArtikul.hp += count * instrument.durability;

        UserArtikulStorageData.Get.SaveObject(userArtikul);

        Dispatcher.Dispatch(new EventData() { artikulId = artikulId, count = count }, EventType.ARTIKUL_CHANGED);
    }

    /// <summary>
    /// Drops the rows of spent items (amount 0, e.g. weapons used up by the last ClearSlots), so the
    /// table the lookups scan stays small.
    /// </summary>
    public void Unlag()
    {
        List<int> spent = new List<int>();
        foreach (UserArtikul userArtikul in UserArtikulStorageData.Get.Data.Values)
        {
            if (userArtikul.amount <= 0)
                spent.Add(userArtikul.Id);
        }

        if (spent.Count == 0)
            return;

        UserArtikulStorageData.Get.BeginTransaction();
        foreach (int id in spent)
            UserArtikulStorageData.Get.RemoveObject(id);
        UserArtikulStorageData.Get.CommitTransaction();
    }

    private int GetAmount(int artikulId)
    {
        UserArtikul userArtikul = GetUserArtikulByArtikulId(artikulId);
        return userArtikul == null ? 0 : userArtikul.amount;
    }
}
