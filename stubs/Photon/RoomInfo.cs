// Stand-in for Photon PUN's RoomInfo: a room as the lobby lists it.
public class RoomInfo
{
    public string name { get; protected set; }
    public int playerCount { get; internal set; }
    public byte maxPlayers { get; protected set; }
    public bool open { get; set; }
    public bool visible { get; set; }
    public ExitGames.Client.Photon.Hashtable customProperties { get; protected set; }
}
