using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Static storage of chest-on-map rows by id.
public class ChestOnMapStorageData : engine.data.StorageData<int, ChestOnMapData>
{
    public static ChestOnMapStorageData Get { get; set; }
}
