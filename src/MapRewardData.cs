using ProtoBuf;

// Fight map reward.
[ProtoContract]
public class MapRewardData
{

}
