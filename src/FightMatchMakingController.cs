/*
 * Puts the local client into a fight room for a chosen map mode. It joins the best existing room
 * reported by the rooms controller, or creates a new room that carries the mode's settings as
 * custom properties. Photon outcome events are subscribed only for the length of one request.
 * Success builds the fight process for the map and calls the complete callback. Create failures or
 * disconnects call the error callback, while join failures first retry the whole CreateRoom path a
 * limited number of times. The callbacks and map id are kept in fields so retries and event
 * handlers can reuse them.
 */
using System;
using engine.helpers;

public sealed class FightMatchMakingController
{
    #region CONTSTANT

    /// <summary>
    /// Number of retries after a failed join. With 3, up to four attempts are made in total before
    /// the error callback runs.
    /// </summary>
    private const int _joinRecconnectCount = 3;

    #endregion

    #region VARIABLES

    private Action _callbackCreateRoomError = null;
    private Action _callbackCreateRoomComplete = null;

    /// <summary>
    /// Counts join retries for the current request and is reset to 0 on the final success or error.
    /// </summary>
    private int _currentJoinTry = 0;
    private int _mapDataId;

    #endregion

    #region METHODS

    public void CreateRoom(int modeID, Action CallbackCreateRoomError, Action CallbackCreateRoomComplete)
    {
        _callbackCreateRoomError    = CallbackCreateRoomError;
        _callbackCreateRoomComplete = CallbackCreateRoomComplete;

        // Subscribing comes before the Photon request so that the outcome events raised by the
        // CreateRoom or JoinRoom call below are caught.
        CreateRoomSubscribe();

        _mapDataId = modeID;
        MapData mapData = MapDataController.Get.GetMapBytID(_mapDataId);
        // A null or empty result means no suitable room was found, so a new room is created
        // instead of joining one.
        string bestPool = PhotonConnectController.Get.RoomsController.GetBestPhotonRoomByModeType(mapData);

        if (string.IsNullOrEmpty(bestPool))
        {
            RoomOptions newroomOptions = new RoomOptions();
            newroomOptions.maxPlayers = (byte)mapData.modeSettings.limitPlayers;

            //Custom properties for room
            newroomOptions.customRoomProperties = new ExitGames.Client.Photon.Hashtable();
            
            // Every key added here is also listed for the lobby below, so these values can be seen
            // when rooms are listed.
            newroomOptions.customRoomProperties.Add("ModeId",mapData.id);
            newroomOptions.customRoomProperties.Add("ModeType",(int)mapData.modeType);
            newroomOptions.customRoomProperties.Add("MapName",mapData.mapData.sceneName);
            newroomOptions.customRoomProperties.Add("FightTime",(double)mapData.modeSettings.limitTime);
            newroomOptions.customRoomProperties.Add("FightStartTime",engine.helpers.Utility.Time);
            newroomOptions.customRoomProperties.Add("MaxConnectedPlayer",1);

            // Each FightTimeController event gets a start key and an end key preset to 0, for
            // example EndFreeze_start and EndFreeze_end. FightTimeController reads a start of 0 as
            // not yet registered, which lets the master client write real times later.
            foreach (object objEventType in Enum.GetValues(typeof(FightTimeController.EventType)))
            {
				newroomOptions.customRoomProperties.Add(objEventType.ToString() + FightTimeController.keyStart, 0);
				newroomOptions.customRoomProperties.Add(objEventType.ToString() + FightTimeController.keyEnd, 0);
			}

            // The lobby key array is sized from, and filled with, every custom property key, so
            // all of them are exposed to the lobby.
            newroomOptions.customRoomPropertiesForLobby = new string[newroomOptions.customRoomProperties.Keys.Count];

            newroomOptions.customRoomProperties.Keys.CopyTo(newroomOptions.customRoomPropertiesForLobby, 0);

            PhotonConnectController.Get.CreateRoom(newroomOptions);
        }
        else
        {
            PhotonConnectController.Get.JoinRoom(bestPool);
        }
    }

    private void CreateRoomSubscribe()
    {
        PhotonConnectController.Subscribe(PhotonConnectController.EventType.OnPhotonDisconnected, OnPhotonCreateRoomError);
        PhotonConnectController.Subscribe(PhotonConnectController.EventType.OnPhotonCreateRoomFailed, OnPhotonCreateRoomError);
        PhotonConnectController.Subscribe(PhotonConnectController.EventType.OnPhotonJoinRoomFailed, OnPhotonJoinRoomError);
        PhotonConnectController.Subscribe(PhotonConnectController.EventType.OnPhotonRandomJoinFailed, OnPhotonJoinRoomError);
        PhotonConnectController.Subscribe(PhotonConnectController.EventType.OnCreatedRoom, OnPhotonCreateRoomComplete);
        PhotonConnectController.Subscribe(PhotonConnectController.EventType.OnJoinedRoom, OnPhotonCreateRoomComplete);
    }

    private void CreateRoomUnsubscribe()
    {
        PhotonConnectController.Unsubscribe(PhotonConnectController.EventType.OnPhotonDisconnected, OnPhotonCreateRoomError);
        PhotonConnectController.Unsubscribe(PhotonConnectController.EventType.OnPhotonCreateRoomFailed, OnPhotonCreateRoomError);
        PhotonConnectController.Unsubscribe(PhotonConnectController.EventType.OnPhotonJoinRoomFailed, OnPhotonJoinRoomError);
        PhotonConnectController.Unsubscribe(PhotonConnectController.EventType.OnPhotonRandomJoinFailed, OnPhotonJoinRoomError);
        PhotonConnectController.Unsubscribe(PhotonConnectController.EventType.OnCreatedRoom, OnPhotonCreateRoomComplete);
        PhotonConnectController.Unsubscribe(PhotonConnectController.EventType.OnJoinedRoom, OnPhotonCreateRoomComplete);
    }

    /// <summary>
    /// Unsubscribing first keeps later created-room or joined-room events from re-entering this
    /// handler. The fight process is then built from the stored map id.
    /// </summary>
    private void OnPhotonCreateRoomComplete()
    {
        CreateRoomUnsubscribe();
        _currentJoinTry = 0;

        MapData mapData = MapDataController.Get.GetMapBytID(_mapDataId);
		FightController.Get.SetProcessModeFight(ProcessBaseModeFight.CreateProcessFightMode(mapData));

        if (_callbackCreateRoomComplete != null)
        {
            _callbackCreateRoomComplete();
        }
    }

    /// <summary>
    /// Final failure path. Create failures and disconnects come here directly, and join errors come
    /// here once their retries are used up.
    /// </summary>
    private void OnPhotonCreateRoomError()
    {
        CreateRoomUnsubscribe();
        _currentJoinTry = 0;

        if (_callbackCreateRoomError != null)
        {
            _callbackCreateRoomError();
        }
    }

    /// <summary>
    /// Across three failed joins the counter goes 0 to 1 to 2 to 3, and each failure calls
    /// CreateRoom again with the stored arguments. CreateRoom re-queries the best room, so a retry
    /// may create a room instead of joining one. A fourth failure, seen with the counter at 3, goes
    /// to the error path.
    /// </summary>
    private void OnPhotonJoinRoomError()
    {
        if (_currentJoinTry == _joinRecconnectCount)
        {
            OnPhotonCreateRoomError();
        }
        else
        {
            _currentJoinTry++;
            this.CreateRoom(_mapDataId, _callbackCreateRoomError, _callbackCreateRoomComplete);
        }
    }
    #endregion
}
