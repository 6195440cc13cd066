/*
 * Protobuf contract for one league's tuning, with each range kept as a min and max pair. The
 * ProtoMember numbers are the wire tags, so renumbering or reusing one makes stored data read into
 * the wrong fields.
 */
using ProtoBuf;

// League: cups range, cups won and lost, creature levels of enemies and win bonuses.
[ProtoContract]
public class LeagueData
{
    [ProtoMember(1)] public int leagueNumber;
    [ProtoMember(2)] public int needCupsMin;
    [ProtoMember(3)] public int needCupsMax;
    [ProtoMember(4)] public int winCupsMin;
    [ProtoMember(5)] public int winCupsMax;
    [ProtoMember(6)] public int loseCupsMin;
    [ProtoMember(7)] public int loseCupsMax;
    [ProtoMember(8)] public int commonMonLevelMin;
    [ProtoMember(9)] public int commonMonLevelMax;
    [ProtoMember(10)] public int rareMonLevelMin;
    [ProtoMember(11)] public int rareMonLevelMax;
    [ProtoMember(12)] public int epicMonLevelMin;
    [ProtoMember(13)] public int epicMonLevelMax;
    [ProtoMember(14)] public int winMapBonusId;
    [ProtoMember(15)] public int winPvpBonusId;
}
