using ProtoBuf;

// The lure: artikul id, prefab, lifetime (s), the creatures it draws and when it goes.
[ProtoContract]
public class LureData
{
    [ProtoMember(1)] public int id;
    [ProtoMember(2)] public string prefabName;
    [ProtoMember(3)] public long lifeTime;
    [ProtoMember(4)] public int maxMonAtLure;
    [ProtoMember(5)] public int lureBonusId;
    [ProtoMember(6)] public float lureRemoveDistance;
    [ProtoMember(7)] public float minCoolDown;
    [ProtoMember(8)] public float maxCoolDown;
}
