using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Static storage of BonusData by int id.
public class BonusStorageData : engine.data.StorageData<int, BonusData>
{
    public static BonusStorageData Get { get; set; }
}
