using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// (name invented) MapData.modeSettings: limitPlayers, limitTime, limitStartTime.
public class ModeSettingsData
{
    public int limitPlayers;
    public int limitStartTime;
    public int limitTime;
}
