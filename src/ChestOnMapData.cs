using ProtoBuf;

// Chest in a fight: its prefab and the bonus it drops.
[ProtoContract]
public class ChestOnMapData
{
    [ProtoMember(1)] public string prefabName;
    [ProtoMember(2)] public int bonusId;
}
