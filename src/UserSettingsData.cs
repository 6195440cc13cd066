/*
 * Protobuf contract of per-user toggles and a screenshot counter. Every bool starts false, music
 * and sound included, and savedPixelmonDeck starts null.
 */
using System.Collections.Generic;
using ProtoBuf;

// The user's settings and flags.
[ProtoContract]
public class UserSettingsData
{
    [ProtoMember(1)] public bool activeAR;
    [ProtoMember(2)] public bool firstInitSpawn;
    [ProtoMember(3)] public bool notifInitSpawn;
    [ProtoMember(4)] public bool musicOn;
    [ProtoMember(5)] public bool soundOn;
    [ProtoMember(6)] public int screenshotCounter;
    [ProtoMember(7)] public List<int> savedPixelmonDeck;
}
