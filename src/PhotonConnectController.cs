using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Photon connection manager: static Subscribe/Unsubscribe(EventType, Action) for connection callbacks, Get.CreateRoom(RoomOptions), Get.JoinRoom(roomName), Get.RoomsController.
public class PhotonConnectController
{
    public PhotonRoomsController RoomsController { get; set; }
    public static PhotonConnectController Get { get; set; }
    public static void Subscribe(PhotonConnectController.EventType eventType, Action callback) { throw new System.NotImplementedException(); }
    public static void Unsubscribe(PhotonConnectController.EventType eventType, Action callback) { throw new System.NotImplementedException(); }
    public void CreateRoom(RoomOptions roomOptions) { throw new System.NotImplementedException(); }
    public void JoinRoom(string roomName) { throw new System.NotImplementedException(); }
    // Photon callbacks re-dispatched; members listed below.
    public enum EventType
    {
        OnCreatedRoom,
        OnJoinedRoom,
        OnLeftRoom,
        OnPhotonCreateRoomFailed,
        OnPhotonDisconnected,
        OnPhotonDisconnectedNeedReconnect,
        OnPhotonJoinRoomFailed,
        OnPhotonRandomJoinFailed,
    }
}
