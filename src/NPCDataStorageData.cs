using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Static storage of NPCData (Data[id], GetObjectByKey).
public class NPCDataStorageData : engine.data.StorageData<int, NPCData>
{
    public static NPCDataStorageData Get { get; set; }
}
