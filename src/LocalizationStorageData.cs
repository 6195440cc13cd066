using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Static storage of LocalizationData keyed by string term.
public class LocalizationStorageData : engine.data.StorageData<string, LocalizationData>
{
    public static LocalizationStorageData Get { get; set; }
}
