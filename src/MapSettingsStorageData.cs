using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Static storage of map settings.
public class MapSettingsStorageData : engine.data.StorageData<int, MapSettingsData>
{
    public static MapSettingsStorageData Get { get; set; }
}
