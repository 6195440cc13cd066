using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// (name invented) chest-on-map row: prefabName, bonusId.
public class ChestOnMapData
{
    public int bonusId;
    public string prefabName;
}
