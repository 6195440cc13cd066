using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Player level row: HPonLevel, expToNextLevel, isCapLevel.
public class LevelData
{
    public bool isCapLevel;
    public int expToNextLevel;
    public int HPonLevel;
}
