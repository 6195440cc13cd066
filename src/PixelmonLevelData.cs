using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Creature level row: level, hp, damage.
public class PixelmonLevelData
{
    public int damage;
    public int hp;
    public int level;
}
