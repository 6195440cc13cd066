using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Static storage whose Data[id] are ChestSpawnData (chest spawn chances).
public class ChestBuyStorageData : engine.data.StorageData<int, ChestSpawnData>
{
    public static ChestBuyStorageData Get { get; set; }
}
