using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Creature row: id, title (loc key), iconName, prefabName, rarityType, elementTypeDataID, lifeTimeOnMap, runAwayChance, catchChance, levels.
public class PixelMonData
{
    public float catchChance;
    public float lifeTimeOnMap;
    public float runAwayChance;
    public int elementTypeDataID;
    public int id;
    public List<PixelmonLevelData> levels;
    public RarityType rarityType;
    public string iconName;
    public string prefabName;
    public string title;
}
