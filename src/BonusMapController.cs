/*
 * Places chests at tagged map points at the start of a fight, on the master client only.
 * InitSpawnPoints matches each tagged BonusMapPoint against the fight map data by group tag and
 * prefab name. It copies the delay and chest spawn data into the point and groups the points by
 * their map group. For each group it picks a random count between the group's min and max and
 * shuffles the points. At each of the first that many points it makes one weighted random choice
 * of chest. The spawn helpers instantiate scene objects through Photon, and chests also start
 * their network sync with an activation time.
 */
using System.Collections.Generic;
using System.IO;
using engine.helpers;
using engine.unity;
using UnityEngine;
using Random = UnityEngine.Random;

public class BonusMapController : MonoSingleton<BonusMapController>
{
    /// <summary>
    /// Keyed by the map-data group entries, so points fall into the same list only when they match
    /// the same group object.
    /// </summary>
    Dictionary<GroupChestSpawnPoint, List<BonusMapPoint>> _spawnPoints = new Dictionary<GroupChestSpawnPoint, List<BonusMapPoint>>();

    protected override void Init()
    {
        InitSpawnPoints();
    }

    private void InitSpawnPoints()
    {
        GameObject[] bonusMapPoints = GameObject.FindGameObjectsWithTag(LayerDefinitions.SpawnBonusMapTag);

        if (bonusMapPoints.Length == 0)
        {
            return;
        }
        // Non-master clients return with the dictionary empty and spawn nothing themselves.
        if (!PhotonNetwork.isMasterClient)
        {
            return;
        }

        // Reads the current fight mode's map data, so a fight mode must already be set when this
        // singleton initializes.
        var mapData = FightController.Get.ProcessModeFight.Mapdata;

        foreach (GameObject point in bonusMapPoints)
        {
            var bonusPoint = point.GetComponent<BonusMapPoint>();

            foreach (var groupChestPoint in mapData.groupsChestSpawnPoint)
            {
                // A point can match several groups or several spawn entries. Each match appends it
                // again, and each matching spawn entry replaces its delay and chest list.
                if (bonusPoint.groupId.Equals(groupChestPoint.group_tag))
                {
                        foreach (var spawnPoint in groupChestPoint.list_spawn_point)
                        {
                            if (!bonusPoint.name.Equals(spawnPoint.prefab_name)) continue;

                            bonusPoint.delay = spawnPoint.delay;
                            bonusPoint.chestSpawntData = new List<ChestSpawnData>();

                            foreach (var chestSpawnId in spawnPoint.chest_spawn_ids)
                            {
                                var cheastSpawnData = ChestBuyStorageData.Get.Data[chestSpawnId];
                                bonusPoint.chestSpawntData.Add(cheastSpawnData);
                            }

                            if (_spawnPoints.ContainsKey(groupChestPoint))
                            {
                                _spawnPoints[groupChestPoint].Add(bonusPoint);
                            }
                            else
                            {
                                _spawnPoints.Add(groupChestPoint, new List<BonusMapPoint>());
                                _spawnPoints[groupChestPoint].Add(bonusPoint);
                            }
                        }
                }
            }
        }

        foreach (var groupPoint in _spawnPoints)
        {
            // Integer Random.Range excludes its upper bound, so the + 1 makes max_chest_count
            // reachable; e.g. min 1 and max 3 yields 1, 2 or 3.
            int cntObject = Random.Range(groupPoint.Key.min_chest_count, groupPoint.Key.max_chest_count + 1);
            var listPoints = groupPoint.Value;
            listPoints.Shuffle();
            // Mathf.Min caps the count at the points available, so a group with 2 points and a
            // roll of 3 fills both.
            for (int i = 0; i < Mathf.Min(cntObject, listPoints.Count); i++)
            {

                var totalChance = 0;
                // If the point has no entries, or every chance is 0, totalChance is 0.
                // Random.Range(0, 0) then returns 0, nothing drops below zero, and that point
                // stays empty.
                for (var j = 0; j < listPoints[i].chestSpawntData.Count; j++)
                {
                    totalChance += listPoints[i].chestSpawntData[j].chance;
                }

                // Weighted pick; a roll of 0 selects the first entry and the final entry wins when
                // the roll is in the top slice, e.g. chances 3,1 → rolls 0–2 pick the first, 3 the second.
                var randChance = Random.Range(0, totalChance);
                for (var j = 0; j < listPoints[i].chestSpawntData.Count; j++)
                {
                    randChance -= listPoints[i].chestSpawntData[j].chance;
                    if (randChance < 0)
                    {
                        SpawnChestOnMap(listPoints[i].chestSpawntData[j].chestOnMapId, listPoints[i].transform.position, listPoints[i].delay);
                        break;
                    }
                }

            }
        }
    }

    public BonusConfigurator SpawnBonusOnMap(int bonusOnMapDataId, Vector3 pos)
    {
        var bonusOnMapData = ArtikulController.Get.getBonusOnMapData(bonusOnMapDataId);

        // The prefab path is the bonus folder combined with prefabName. The object is created as a
        // scene object in group 0 with no instantiation data.
        GameObject bonus = PhotonNetwork.InstantiateSceneObject(Path.Combine(PrefabDefinitions.PathToBonusOnMap, bonusOnMapData.prefabName), pos, Quaternion.identity, 0, null);

        return bonus.GetComponent<BonusConfigurator>();
    }

    public void SpawnChestOnMap(int chestOnMapDataId, Vector3 pos, int delay)
    {
        var chestOnMapData = ChestOnMapStorageData.Get.GetObjectByKey(chestOnMapDataId);

        GameObject obj = PhotonNetwork.InstantiateSceneObject(Path.Combine(PrefabDefinitions.PathToChestOnMap, chestOnMapData.prefabName), pos, Quaternion.identity, 0, null);

        ChestConfigurator chest = obj.GetComponent<ChestConfigurator>();
        // The activation time is the current Utility.Time plus the point's delay; e.g. time 100
        // and delay 30 give 130, and clients show the chest once their clock reaches it.
        chest.SyncCreateChest(chestOnMapDataId, Utility.Time + delay);
    }

}
