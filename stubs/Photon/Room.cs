// Stand-in for Photon PUN's Room: the room this client is in (the in-process server keeps the same object).
public class Room : RoomInfo
{
    internal Room(string roomName, RoomOptions options)
    {
        name = roomName;
        maxPlayers = options.maxPlayers;
        open = true;
        visible = true;
        customProperties = new ExitGames.Client.Photon.Hashtable();
        SetCustomProperties(options.customRoomProperties);
    }

    /// <summary> Merges the given keys into the room's properties; a null value removes its key. </summary>
    public void SetCustomProperties(ExitGames.Client.Photon.Hashtable propertiesToSet)
    {
        if (propertiesToSet == null)
            return;
        foreach (var pair in propertiesToSet)
        {
            if (pair.Value == null)
                customProperties.Remove(pair.Key);
            else
                customProperties[pair.Key] = pair.Value;
        }
    }
}
