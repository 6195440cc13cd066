using ProtoBuf;

// User level: the experience to reach the next one and HP.
[ProtoContract]
public class LevelData
{
    [ProtoMember(1)] public int level;
    [ProtoMember(2)] public int expToNextLevel;
    [ProtoMember(3)] public int HPonLevel;
    [ProtoMember(4)] public bool isCapLevel;
}
