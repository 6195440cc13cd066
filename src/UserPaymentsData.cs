/*
 * Protobuf record of one purchase attempt: store product and transaction ids, display and price
 * texts, the currency and amount granted, the response code, outcome flags, client and deploy
 * versions, and flags for whether it was passed on. Prices are kept as strings.
 */
using ProtoBuf;

// Purchase record.
[ProtoContract]
public class UserPaymentsData
{
    [ProtoMember(1)] public int id;
    [ProtoMember(2)] public string productId;
    [ProtoMember(3)] public string transactionId;
    [ProtoMember(4)] public string displayName;
    [ProtoMember(5)] public string localizedPrice;
    [ProtoMember(6)] public string actualPrice;
    [ProtoMember(7)] public string currencyCode;
    [ProtoMember(8)] public MoneyType moneyType;
    [ProtoMember(9)] public int moneyAmount;
    [ProtoMember(10)] public int responceCode;
    [ProtoMember(11)] public long time;
    [ProtoMember(12)] public string clientVersion;
    [ProtoMember(13)] public string deployVersion;
    [ProtoMember(14)] public bool isSuccess;
    [ProtoMember(15)] public bool isCheatDetected;
    [ProtoMember(16)] public bool isSentToServer;
    [ProtoMember(17)] public bool isSentToFlurry;
}
