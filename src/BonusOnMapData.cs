using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// (name invented) result of ArtikulController.getBonusOnMapData: artikulId, lifeTime (seconds before removal), prefabName.
public class BonusOnMapData
{
    public float lifeTime;
    public int artikulId;
    public string prefabName;
}
