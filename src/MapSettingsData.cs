using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// (name invented) MapData.mapData: sceneName.
public class MapSettingsData
{
    public string sceneName;
}
