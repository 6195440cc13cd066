using System.Collections.Generic;
using ProtoBuf;

// Creature element and its critical hits against other elements.
[ProtoContract]
public class ElementTypeData
{
    [ProtoMember(1)] public ElementType elementType;
    [ProtoMember(2)] public List<CritElementType> critElementList = new List<CritElementType>();
}
