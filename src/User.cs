/*
 * Protobuf contract for the profile. The money initializer lists every MoneyType member and maps
 * each to zero, so a new profile already has a key for every currency.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using ProtoBuf;

// The user's profile; money holds every currency.
[ProtoContract]
public class User
{
    [ProtoMember(1)] public string nick;
    [ProtoMember(2)] public int level;
    [ProtoMember(3)] public int exp;
    [ProtoMember(4)] public int cups;
    [ProtoMember(5)] public int league;
    [ProtoMember(6)] public bool isPayment;
    [ProtoMember(7)] public long timeRegistered;
    [ProtoMember(8)] public Dictionary<MoneyType, int> money = Enum.GetValues(typeof(MoneyType)).Cast<MoneyType>().ToDictionary(m => m, m => 0);
}
