using System;
using engine.events;
using engine.unity;

/// <summary>
/// Keeps the Photon connection: connects, joins the lobby, makes the room requests and passes
/// Photon's room and connection callbacks on as EventType events.
/// </summary>
public class PhotonConnectController : MonoSingleton<PhotonConnectController>
{
    #region EventDispatcher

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

    private static readonly BaseEvent _dispatcher = new BaseEvent();

    public static void Subscribe(EventType eventType, Action callback)
    {
        if (_dispatcher.Contains(callback, eventType))
        {
            return;
        }
        _dispatcher.Subscribe(callback, eventType);
    }

    public static void Unsubscribe(EventType eventType, Action callback)
    {
        if (!_dispatcher.Contains(callback, eventType))
        {
            return;
        }
        _dispatcher.Unsubscribe(callback, eventType);
    }

    #endregion

    #region VARIABLES

    private bool _isInRoom;

    public PhotonRoomsController RoomsController { get; private set; } = new PhotonRoomsController();

    #endregion

    #region METHODS

    /// <summary>
    /// The connection outlives scene changes, and so must the object that hears its callbacks.
    /// </summary>
    protected override void Init()
    {
        DontDestroyOnLoad(gameObject);
    }

    /// <summary>
    /// Connects unless connected or connecting already; the lobby is joined once the master server
    /// answers.
    /// </summary>
    public void Connect()
    {
        if (!PhotonNetwork.connected && !PhotonNetwork.connecting)
        {
            PhotonNetwork.ConnectUsingSettings(AppVersion.PhotonVersion.ToString());
        }
    }

    /// <summary>
    /// The server names the room. A request Photon refuses at once is reported as a failure.
    /// </summary>
    public void CreateRoom(RoomOptions roomOptions)
    {
        if (!PhotonNetwork.CreateRoom(null, roomOptions))
        {
            _dispatcher.Dispatch(EventType.OnPhotonCreateRoomFailed);
        }
    }

    public void JoinRoom(string roomName)
    {
        if (!PhotonNetwork.JoinRoom(roomName))
        {
            _dispatcher.Dispatch(EventType.OnPhotonJoinRoomFailed);
        }
    }

    #endregion

    #region Photon callbacks

    private void OnConnectedToMaster()
    {
        PhotonNetwork.JoinLobby();
    }

    private void OnCreatedRoom()
    {
        _dispatcher.Dispatch(EventType.OnCreatedRoom);
    }

    private void OnJoinedRoom()
    {
        _isInRoom = true;
        _dispatcher.Dispatch(EventType.OnJoinedRoom);
    }

    private void OnLeftRoom()
    {
        _isInRoom = false;
        _dispatcher.Dispatch(EventType.OnLeftRoom);
    }

    private void OnPhotonCreateRoomFailed()
    {
        _dispatcher.Dispatch(EventType.OnPhotonCreateRoomFailed);
    }

    private void OnPhotonJoinRoomFailed()
    {
        _dispatcher.Dispatch(EventType.OnPhotonJoinRoomFailed);
    }

    /// <summary>
    /// Losing the connection inside a room needs a reconnect; before that, the pending request
    /// simply failed.
    /// </summary>
    private void OnDisconnectedFromPhoton()
    {
        var eventType = _isInRoom ? EventType.OnPhotonDisconnectedNeedReconnect : EventType.OnPhotonDisconnected;
        _isInRoom = false;
        _dispatcher.Dispatch(eventType);
    }

    #endregion
}
