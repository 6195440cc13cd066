using System.Collections.Generic;
using ProtoBuf;

// One reward entry: an item, money, experience or a nested bonus; prob is the chance in percent.
[ProtoContract]
public class BonusItemData
{
    [ProtoMember(1)] public BonusItemType type;
    [ProtoMember(2)] public int artikulId;
    [ProtoMember(3)] public MoneyType moneyType;
    [ProtoMember(4)] public int bonusId;
    [ProtoMember(5)] public int minAmount;
    [ProtoMember(6)] public int maxAmount;
    [ProtoMember(7)] public int weight;
    [ProtoMember(8)] public int prob;
    [ProtoMember(9)] public List<NeedData> needs;
}
