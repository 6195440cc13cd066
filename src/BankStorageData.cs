using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Static storage of BankData keyed by string product key (GetValues, GetObjectByKey).
public class BankStorageData : engine.data.StorageData<string, BankData>
{
    public static BankStorageData Get { get; set; }
}
