using ProtoBuf;

// The catch cube; id is its artikul id.
[ProtoContract]
public class CubeData
{
    [ProtoMember(1)] public int id;
}
