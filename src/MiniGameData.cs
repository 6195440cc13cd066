using System.Collections.Generic;
using ProtoBuf;

// Gold bar mini-game: prefab under Prefabs/Game/, its bars and the win bonus.
[ProtoContract]
public class MiniGameData
{
    [ProtoMember(1)] public string prefab;
    [ProtoMember(2)] public List<GoldBarData> bars = new List<GoldBarData>();
    [ProtoMember(3)] public int winBonusId;
}
