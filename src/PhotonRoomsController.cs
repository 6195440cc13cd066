/// <summary>
/// Picks a lobby room for a map from the rooms that the lobby lists.
/// </summary>
public class PhotonRoomsController
{
    /// <summary>
    /// The fullest open room made for this map id (room property "ModeId"), or null when none has
    /// a free place.
    /// </summary>
    public string GetBestPhotonRoomByModeType(MapData mapData)
    {
        RoomInfo best = null;
        foreach (RoomInfo room in PhotonNetwork.GetRoomList())
        {
            object modeId;
            if (!room.open || (room.maxPlayers > 0 && room.playerCount >= room.maxPlayers)
                || !room.customProperties.TryGetValue("ModeId", out modeId) || !mapData.id.Equals(modeId))
            {
                continue;
            }
            if (best == null || room.playerCount > best.playerCount)
            {
                best = room;
            }
        }
        return best == null ? null : best.name;
    }
}
