// Stand-in for Photon PUN's RoomOptions: settings of a room to create.
public class RoomOptions
{
    public byte maxPlayers;
    public ExitGames.Client.Photon.Hashtable customRoomProperties;
    public string[] customRoomPropertiesForLobby;
}
