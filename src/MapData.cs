/*
 * Protobuf contract for a fight map. Only the eight tagged fields are written and read, so the
 * four untagged object fields come back null after deserializing.
 */
using System.Collections.Generic;
using ProtoBuf;

// Fight map. The last four fields are linked by MapDataController.SetInnerLinks.
[ProtoContract]
public class MapData
{
    [ProtoMember(1)] public int id;
    [ProtoMember(2)] public ModeType modeType;
    [ProtoMember(3)] public int mapDataSettingID;
    [ProtoMember(4)] public int modeDataSettingID;
    [ProtoMember(5)] public List<int> rewardIDs;
    /// <summary>
    /// botIDs and groupsChestSpawnPoint start as empty lists, while rewardIDs starts null.
    /// </summary>
    [ProtoMember(6)] public List<int> botIDs = new List<int>();
    [ProtoMember(7)] public int limitNPCs;
    [ProtoMember(8)] public List<GroupChestSpawnPoint> groupsChestSpawnPoint = new List<GroupChestSpawnPoint>();
    public MapSettingsData mapData;
    public ModeSettingsData modeSettings;
    public List<MapRewardData> mapRewards;
    public List<NPCData> botListData;

    public enum ModeType
    {
        NONE,
    }
}
