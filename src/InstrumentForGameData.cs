using ProtoBuf;

// Mini-game instrument (pick): artikul id and hits per piece.
[ProtoContract]
public class InstrumentForGameData
{
    [ProtoMember(1)] public int id;
    [ProtoMember(2)] public int durability;
}
