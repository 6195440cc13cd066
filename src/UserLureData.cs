using ProtoBuf;

// Lure the user placed, with its creation time.
[ProtoContract]
public class UserLureData
{
    [ProtoMember(1)] public int id;
    [ProtoMember(2)] public int artikulId;
    [ProtoMember(3)] public double latitude;
    [ProtoMember(4)] public double longitude;
    [ProtoMember(5)] public long cTime;

    // The code reads the row key as Id.
    public int Id { get { return id; } set { id = value; } }
}
