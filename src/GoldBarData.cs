using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Gold-bar mini-game bar: num (sort order), bonusId, durabilityMin/Max.
public class GoldBarData
{
    public int bonusId;
    public int durabilityMax;
    public int durabilityMin;
    public int num;
}
