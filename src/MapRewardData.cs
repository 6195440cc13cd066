using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Map reward row (fields used only by ProcessClassicRaceModeFight via list).
public class MapRewardData
{
}
