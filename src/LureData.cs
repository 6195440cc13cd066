using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Lure item config: id, prefabName, maxMonAtLure, lureBonusId, lifeTime, lureRemoveDistance, min/maxCoolDown.
public class LureData
{
    public float lureRemoveDistance;
    public float maxCoolDown;
    public float minCoolDown;
    public int id;
    public int lureBonusId;
    public int maxMonAtLure;
    public long lifeTime;
    public string prefabName;
}
