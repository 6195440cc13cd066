using ProtoBuf;

// Pickup that a chest drops in a fight: its prefab, the item it gives and its lifetime in seconds.
[ProtoContract]
public class BonusOnMapData
{
    [ProtoMember(1)] public int artikulId;
    [ProtoMember(2)] public float lifeTime;
    [ProtoMember(3)] public string prefabName;
}
