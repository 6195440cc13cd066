using ProtoBuf;

// Trainer on the map.
[ProtoContract]
public class TrainerData
{
    [ProtoMember(1)] public string prefabName;
    [ProtoMember(2)] public float lifeTimeOnMap;
}
