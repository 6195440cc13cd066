/*
 * Protobuf row giving hit points and damage for one creature level.
 */
using ProtoBuf;

// Creature level.
[ProtoContract]
public class PixelmonLevelData
{
    [ProtoMember(1)] public int level;
    [ProtoMember(2)] public int hp;
    [ProtoMember(3)] public int damage;
}
