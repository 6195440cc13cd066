using System.Collections.Generic;
using ProtoBuf;

/// <summary>
/// A group of chest spawn points of a race map (MapData.groupsChestSpawnPoint): between
/// min_chest_count and max_chest_count chests appear on the map's BonusMapPoints whose groupId is
/// group_tag.
/// </summary>
[ProtoContract]
public class GroupChestSpawnPoint
{
    [ProtoMember(1)] public string group_tag;
    [ProtoMember(2)] public int min_chest_count;
    [ProtoMember(3)] public int max_chest_count;
    [ProtoMember(4)] public List<ChestSpawnPointData> list_spawn_point = new List<ChestSpawnPointData>();
}
