/*
 * Watches the current fight room for disconnects and handles leaving it. A lost connection shows a
 * message, closes the room and returns to the map screen. A deliberate leave returns to the map
 * screen once Photon reports that the room has been left.
 */
using System;
using DG.Tweening;
using engine.events;
using engine.unity;
using engine.controllers;

public class FightRoomController 
{
	public string PhotonCurrentRoomName { get; private set; }

	/// <summary>
	/// Must run while in a room, since it reads the name from PhotonNetwork.room.
	/// </summary>
	public void Init()
	{
		this.PhotonCurrentRoomName = PhotonNetwork.room.name;

		this.Subscribe();
	}

	public void Release()
	{
		this.Unsubscribe();

		this.PhotonCurrentRoomName = string.Empty;
	}

	public void LeaveBattle()
	{
		// Subscribing before CloseRoom makes sure the left-room event is caught. The handler
		// unsubscribes itself, so it acts once per leave.
		PhotonConnectController.Subscribe(PhotonConnectController.EventType.OnLeftRoom, OnPhotonLeftRoom);

		FightController.Get.CloseRoom();
	}

	#region PRIVATE_FUNCTION //----------------------------------------------------------------------

	private void Subscribe()
	{
		 PhotonConnectController.Subscribe(PhotonConnectController.EventType.OnPhotonDisconnected,OnPhotonNeedReconnect);
		 PhotonConnectController.Subscribe(PhotonConnectController.EventType.OnPhotonDisconnectedNeedReconnect,OnPhotonNeedReconnect);
	}

	private void Unsubscribe()
	{
		 PhotonConnectController.Unsubscribe(PhotonConnectController.EventType.OnPhotonDisconnected,OnPhotonNeedReconnect);
		 PhotonConnectController.Unsubscribe(PhotonConnectController.EventType.OnPhotonDisconnectedNeedReconnect,OnPhotonNeedReconnect);
	}

	private void OnPhotonNeedReconnect()
	{
		MessageWindow.Show(new MessageWindowParams("Прерван коннект - выходим в лобби", string.Empty,string.Empty, null, "Ok",
														null, "CANCEL", MessageWindowParams.MessageWndType.MESSAGE_ONLY_TYPE,
															UnityEngine.KeyCode.None, WindowController.GameEvent.IN_FIGHT));

		FightController.Get.CloseRoom();
		MapScreen.Get.Show();
	}

	private void OnPhotonLeftRoom()
	{
		PhotonConnectController.Unsubscribe(PhotonConnectController.EventType.OnLeftRoom,OnPhotonLeftRoom);

		MapScreen.Get.Show();
	}

	#endregion

}
