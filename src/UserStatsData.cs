/*
 * Protobuf contract of running totals and one-time flags. Every field starts at zero or false, and
 * a tag absent from stored data leaves that default.
 */
using ProtoBuf;

// The user's counters and first-time flags.
[ProtoContract]
public class UserStatsData
{
    [ProtoMember(1)] public int adsShown;
    [ProtoMember(2)] public int fightsWin;
    [ProtoMember(3)] public int metersWalked;
    [ProtoMember(4)] public int pokemonsCaught;
    [ProtoMember(5)] public int pokemonTrained;
    [ProtoMember(6)] public int trainersFight;
    [ProtoMember(7)] public int tryPokemonsCaught;
    [ProtoMember(8)] public bool firstDeckShow;
    [ProtoMember(9)] public bool firstShowGameMap;
    [ProtoMember(10)] public bool firstShowTraining;
}
