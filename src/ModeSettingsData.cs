using ProtoBuf;

// Limits of a fight mode: players and times in seconds.
[ProtoContract]
public class ModeSettingsData
{
    [ProtoMember(1)] public int limitPlayers;
    [ProtoMember(2)] public int limitTime;
    [ProtoMember(3)] public int limitStartTime;
}
