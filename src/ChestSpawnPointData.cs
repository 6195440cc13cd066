using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// (name invented) element of GroupChestSpawnPoint.list_spawn_point: prefab_name (matched to the scene object name), delay, chest_spawn_ids.
public class ChestSpawnPointData
{
    public int delay;
    public List<int> chest_spawn_ids;
    public string prefab_name;
}
