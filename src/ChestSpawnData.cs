using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Chest spawn option: chestOnMapId, chance (weight).
public class ChestSpawnData
{
    public int chance;
    public int chestOnMapId;
}
