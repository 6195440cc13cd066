using ProtoBuf;

// Item slot of the user.
[ProtoContract]
public class UserSlotData
{
    [ProtoMember(1)] public int artikulid;
    [ProtoMember(2)] public int userArtikulid;
    [ProtoMember(3)] public bool isActive;
}
