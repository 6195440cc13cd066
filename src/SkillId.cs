using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Skill ids; members listed below.
public enum SkillId
{
    MONSTER_RADAR_RADIUS,
    PICKUP_DISTANCE,
    SENSE_DISTANCE,
    WALAN_DETECT_RADIUS,
}
