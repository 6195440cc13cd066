using ProtoBuf;

// Bank position: the store product id, its order and the money it gives.
[ProtoContract]
public class BankData
{
    [ProtoMember(1)] public string key;
    [ProtoMember(2)] public int sortNum;
    [ProtoMember(3)] public MoneyType moneyType;
    [ProtoMember(4)] public int moneyCount;
}
