/*
 * Coordinates a fight session around a lazily created singleton that owns the time, matchmaking
 * and room controllers. CreateRoom queues an operation that waits for Photon to be connected and
 * ready. It then asks matchmaking to create the room, and on success it initializes time, room and
 * the current fight mode, which must be set beforehand with SetProcessModeFight. CloseRoom returns
 * the app to the living-room state, releases the controllers and leaves the Photon room.
 * RestartBattle closes the room, waits for the left-room event, loads an empty scene and reopens
 * the fight screen for the same map.
 */
using engine.controllers;
using engine.events;
using engine.operations;
using engine.unity;
using UnityEngine.SceneManagement;

public sealed class FightController
{
    private static FightController _instance;

    public static FightController Get
    {
        get { return _instance ?? (_instance = new FightController()); }
    }

    public FightController()
    {
        TimeController = new FightTimeController();
        MatchMakingController = new FightMatchMakingController();
        RoomController = new FightRoomController();
    }

    private ProcessBaseModeFight _processModeFight;
    public ProcessBaseModeFight ProcessModeFight {
        get {
            return _processModeFight;
        }
    }

    public FightTimeController TimeController { get; private set; }

    public FightMatchMakingController MatchMakingController { get; private set; }

    public FightRoomController RoomController { get; private set; }

    public void CreateRoom(int modID, System.Action CallbackCreateRoomError)
    {
        var waitOnJoinedToLobby = new WaitPhotonConnectAndReadyOperation();

        var initRoom = new ActionOperation(() =>
        {
            // If waiting for the connection failed, only the error callback runs and no room is
            // requested.
            if (waitOnJoinedToLobby.Failed)
            {
                if (CallbackCreateRoomError != null)
                    CallbackCreateRoomError();
                return;
            }

            MatchMakingController.CreateRoom(modID, CallbackCreateRoomError, () =>
            {
                TimeController.Init();
                RoomController.Init();
                // _processModeFight is read when this success callback runs, not when CreateRoom
                // is called.
                _processModeFight.Init();
            }
            );
           
        });

        var seqOperation = new SeveralOperations(
            waitOnJoinedToLobby,
            initRoom
        );

        OperationsManager.Get.Add(seqOperation);
    }

    public void CloseRoom()
    {
        AppStateController.Get.SetState(AppStateController.States.LIVING_ROOM);
        TimeController.Release();
        _processModeFight.Release();
        // Clearing the mode makes IsFightProcess report false.
        _processModeFight = null;
        RoomController.Release();

        PhotonNetwork.LeaveRoom();
        UserController.Get.ClearSlots();
    }

    public void StartFight()
    {
        _processModeFight.StartFight();
    }

    public void ResumeFight()
    {
        _processModeFight.ResumeFight();
    }

    public bool IsFightProcess
    {
        get { return _processModeFight != null; }
    }

    public void SetProcessModeFight(ProcessBaseModeFight process)
    {
        _processModeFight = process;
    }

    /// <summary>
    /// Carries the map id from RestartBattle to the left-room handler.
    /// </summary>
    private int _restartMapId = 0;
    public void RestartBattle()
    {
        PhotonConnectController.Subscribe(PhotonConnectController.EventType.OnLeftRoom, OnPhotonLeftRoomAndRestart);
        // Read before CloseRoom clears the mode; the fight screen is shown again for it once the room is left.
        _restartMapId = ProcessModeFight.Mapdata.id;
        CloseRoom();
    }

    private void OnPhotonLeftRoomAndRestart()
    {
        // Unsubscribing first makes the handler run once per restart.
        PhotonConnectController.Unsubscribe(PhotonConnectController.EventType.OnLeftRoom, OnPhotonLeftRoomAndRestart);

        var loadEmptyLevel = new LoadLevelOperation("Empty", false);
        loadEmptyLevel.ProgressDispather.Subscribe(OnChangeProgressLoading);

        var seqOperation = new SeveralOperations(
            loadEmptyLevel,
            new ActionOperation(() =>
            {
                ScreenController.Get.HideActiveScreen();
                FightScreen.Get.Show(_restartMapId);
            })
        );

        OperationsManager.Get.Add(seqOperation);
    }

    private void OnChangeProgressLoading(float _val)
    {
        // Maps loading progress from 0–1 onto the 50–100 range of the overall bar; e.g. 0.4 gives
        // 50 + 50 × 0.4 = 70.
        var from = 50;
        var to = 100;

        var val = from + (to - from) * _val;

        // One cached event args object is reused for every dispatch.
        LoadingProgressEventArgs.CacheEvent.progress = val;
        LoadingProgressEventArgs.CacheEvent.message = "Loading Empty";
        DependSceneEvent<LoadingProgressEvent, LoadingProgressEventArgs>.GlobalDispatch(LoadingProgressEventArgs.CacheEvent);
    }
}
