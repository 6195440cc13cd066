using ProtoBuf;

// Game balance value (a bonus id or a count).
[ProtoContract]
public class SettingsData
{
    [ProtoMember(1)] public int value;
}
