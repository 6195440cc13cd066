using ProtoBuf;

// Critical hit against an element: chance and value in percent.
[ProtoContract]
public class CritElementType
{
    [ProtoMember(1)] public ElementType critElemetType;
    [ProtoMember(2)] public int critChance;
    [ProtoMember(3)] public float critValue;
}
