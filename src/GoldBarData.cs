using ProtoBuf;

// One bar of the gold bar mini-game.
[ProtoContract]
public class GoldBarData
{
    [ProtoMember(1)] public int num;
    [ProtoMember(2)] public int durabilityMin;
    [ProtoMember(3)] public int durabilityMax;
    [ProtoMember(4)] public int bonusId;
}
