using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Creature rarity; three different naming schemes are used (see problems).
public enum RarityType
{
    COMMON,
    EPIC,
    EPIC_TYPE,
    LEGEND_TYPE,
    LEGENDARY,
    RARE,
    RARE_TYPE,
    RarityCommon,
    RarityEpic,
    RarityRare,
    UNIQUE_TYPE,
}
