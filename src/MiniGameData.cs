using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Gold-bar mini-game config: prefab (under Prefabs/Game/), bars (List<GoldBarData>), winBonusId.
public class MiniGameData
{
    public int winBonusId;
    public List<GoldBarData> bars;
    public string prefab;
}
