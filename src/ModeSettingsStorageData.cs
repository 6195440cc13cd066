using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Static storage of mode settings.
public class ModeSettingsStorageData : engine.data.StorageData<int, ModeSettingsData>
{
    public static ModeSettingsStorageData Get { get; set; }
}
