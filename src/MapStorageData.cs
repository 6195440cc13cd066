using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Static storage of MapData by int id (enumerated).
public class MapStorageData : engine.data.StorageData<int, MapData>
{
    public static MapStorageData Get { get; set; }
}
