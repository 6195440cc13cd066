using ProtoBuf;

// The user's item: amount, and hp left for instruments.
[ProtoContract]
public class UserArtikul
{
    [ProtoMember(1)] public int id;
    [ProtoMember(2)] public int artikulId;
    [ProtoMember(3)] public int amount;
    [ProtoMember(4)] public bool used;
    [ProtoMember(5)] public int hp;

    // The code reads the row key as Id.
    public int Id { get { return id; } set { id = value; } }
}
