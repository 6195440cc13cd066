using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Group of chest spawn points in map data: group_tag, min/max_chest_count, list_spawn_point.
public class GroupChestSpawnPoint
{
    public int max_chest_count;
    public int min_chest_count;
    public List<ChestSpawnPointData> list_spawn_point;
    public string group_tag;
}
