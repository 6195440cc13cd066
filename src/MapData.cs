using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Fight-mode map row: id, modeType, mapDataSettingID/modeDataSettingID resolved into mapData/modeSettings, rewardIDs -> mapRewards, botIDs -> botListData, limitNPCs, groupsChestSpawnPoint. MapStorageData iterates as KeyValuePair<int, MapData>.
public class MapData
{
    public int id;
    public int limitNPCs;
    public int mapDataSettingID;
    public int modeDataSettingID;
    public List<GroupChestSpawnPoint> groupsChestSpawnPoint;
    public List<int> botIDs;
    public List<int> rewardIDs;
    public List<MapRewardData> mapRewards;
    public List<NPCData> botListData;
    public MapData.ModeType modeType;
    public MapSettingsData mapData;
    public ModeSettingsData modeSettings;
    // Fight mode kinds (switch in ProcessBaseModeFight); members listed below.
    public enum ModeType
    {
        NONE,
    }
}
