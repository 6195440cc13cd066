using System.Collections.Generic;
using ProtoBuf;

// Reward table: minAmount..maxAmount weighted items are rolled, items without weight always go on; needs gate it.
[ProtoContract]
public class BonusData
{
    [ProtoMember(1)] public List<BonusItemData> items;
    [ProtoMember(2)] public int minAmount;
    [ProtoMember(3)] public int maxAmount;
    [ProtoMember(4)] public List<NeedData> needs;
}
