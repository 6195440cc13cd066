using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Trainer (NPC enemy) row: prefabName, lifeTimeOnMap.
public class TrainerData
{
    public float lifeTimeOnMap;
    public string prefabName;
}
