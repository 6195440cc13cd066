using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Static storage of InstrumentForGameData.
public class InstrumentForGameStorageData : engine.data.StorageData<int, InstrumentForGameData>
{
    public static InstrumentForGameStorageData Get { get; set; }
}
