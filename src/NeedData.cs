using ProtoBuf;

// Condition of a bonus or a skill; type says which fields NeedsController checks.
[ProtoContract]
public class NeedData
{
    [ProtoMember(1)] public NeedTypes type;
    [ProtoMember(2)] public int artikulId;
    [ProtoMember(3)] public int count;
    [ProtoMember(4)] public int levelMin;
    [ProtoMember(5)] public int levelMax;
    [ProtoMember(6)] public long fromDateTime;
    [ProtoMember(7)] public long toDateTime;
    [ProtoMember(8)] public long fromRegTime;
    [ProtoMember(9)] public long toRegTime;
    [ProtoMember(10)] public bool payFlag;
}
