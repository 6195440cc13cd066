using ProtoBuf;

// Chest spawn option with its weight.
[ProtoContract]
public class ChestSpawnData
{
    [ProtoMember(1)] public int chestOnMapId;
    [ProtoMember(2)] public int chance;
}
