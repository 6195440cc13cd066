/*
 * Protobuf contract pairing additive and multiplicative terms for int and float values; needs has
 * no initializer, so a new object holds null.
 */
using System.Collections.Generic;
using ProtoBuf;

// Skill values; needs gate it.
[ProtoContract]
public class SkillData
{
    [ProtoMember(1)] public int intValSum;
    [ProtoMember(2)] public int intValMult;
    [ProtoMember(3)] public float floatValSum;
    [ProtoMember(4)] public float floatValMult;
    [ProtoMember(5)] public List<NeedData> needs;
}
