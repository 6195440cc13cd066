/*
 * Resolves the id fields of every stored MapData into direct references to its map settings, mode
 * settings, rewards and bots, each taken from its own storage, and looks up maps by id.
 * SetInnerLinks therefore needs those storages loaded first, and the linked fields are only filled
 * after it runs.
 */
using System.Collections.Generic;


using engine.datamodel;
using engine.datamodel.mapData;
using engine.datamodel.mapInfo;

using engine.data;
using engine.storages;

using engine.events;

using engine.unity;

using UnityEngine;

public sealed class MapDataController
{
    #region singleton
    private static MapDataController _instance = null;
    private MapDataController() { }

    public static MapDataController Get
    {
        get
        {
            return _instance ?? (_instance = new MapDataController());
        }
    }
    #endregion
    
    public void SetInnerLinks()
    {
        MapStorageData mapData = MapStorageData.Get;
        foreach (KeyValuePair<int, MapData> pair in mapData)
        {
            pair.Value.mapData = MapSettingsStorageData.Get.GetObjectByKey(pair.Value.mapDataSettingID);
            pair.Value.modeSettings = ModeSettingsStorageData.Get.GetObjectByKey(pair.Value.modeDataSettingID);
            // The reward and bot lists are rebuilt on each call, so running it again does not
            // duplicate entries; a null id list leaves an empty list.
            pair.Value.mapRewards = new List<MapRewardData>();
            if (pair.Value.rewardIDs != null)
            {
                foreach (int item in pair.Value.rewardIDs)
                {
                    // Each id adds one entry in list order, holding whatever the storage lookup
                    // returns for it.
                    pair.Value.mapRewards.Add(MapRewardStorageData.Get.GetObjectByKey(item));
                }
            }
            pair.Value.botListData = new List<NPCData>();
            if (pair.Value.botIDs != null)
            {
                foreach (int item in pair.Value.botIDs)
                {
                    pair.Value.botListData.Add(NPCDataStorageData.Get.GetObjectByKey(item));
                }
            }
        }
    }
    
    public MapData GetMapBytID(int mapId)
    {
        return MapStorageData.Get.GetObjectByKey(mapId);
    }
}
