/*
 * Protobuf contract holding one field, a bot's prefab name, under tag 1.
 */
using ProtoBuf;

// Fight bot.
[ProtoContract]
public class NPCData
{
    [ProtoMember(1)] public string prefabName;
}
