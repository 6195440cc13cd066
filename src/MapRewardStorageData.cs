using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Static storage of MapRewardData.
public class MapRewardStorageData : engine.data.StorageData<int, MapRewardData>
{
    public static MapRewardStorageData Get { get; set; }
}
