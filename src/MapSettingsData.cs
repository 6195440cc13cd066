using ProtoBuf;

// Scene of a fight map.
[ProtoContract]
public class MapSettingsData
{
    [ProtoMember(1)] public string sceneName;
}
