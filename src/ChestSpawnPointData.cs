using System.Collections.Generic;
using ProtoBuf;

// Chest spawn point of a fight map, matched to the scene object by name.
[ProtoContract]
public class ChestSpawnPointData
{
    [ProtoMember(1)] public string prefab_name;
    [ProtoMember(2)] public int delay;
    [ProtoMember(3)] public List<int> chest_spawn_ids = new List<int>();
}
