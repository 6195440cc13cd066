using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Static storage of LevelData (Search<int>(0, level)).
public class LevelStorageData : engine.data.StorageData<int, LevelData>
{
    public static LevelStorageData Get { get; set; }
}
