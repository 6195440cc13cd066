using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Group of chest spawn points in map data: group_tag, min/max_chest_count, list_spawn_point.
[ProtoBuf.ProtoContract]
public class GroupChestSpawnPoint
{
    [ProtoBuf.ProtoMember(1)] public int max_chest_count;
    [ProtoBuf.ProtoMember(2)] public int min_chest_count;
    [ProtoBuf.ProtoMember(3)] public List<ChestSpawnPointData> list_spawn_point;
    [ProtoBuf.ProtoMember(4)] public string group_tag;
}
