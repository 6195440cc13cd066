using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Respawn point kinds; members listed below.
public enum MapRespawnType
{
    ENEMY_AI,
    ENEMY_COMMAND,
    MY,
    MY_COMMAND,
}
