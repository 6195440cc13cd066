using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Kinds of map units; members listed below.
public enum MapUnitsType
{
    ADS,
    ENEMY_PLAYER,
    LURE,
    MY_COMMAND_PLAYER,
    MY_PLAYER,
    PIXELMON,
    TRAINER,
}
