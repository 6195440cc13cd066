using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Kinds of reward entries; members listed below.
public enum BonusItemType
{
    ARTIKUL,
    BONUS,
    EXP,
    MONEY,
    SKILL,
}
