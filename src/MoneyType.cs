using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Currencies; members listed below (GOLD and Gold both used — see problems).
public enum MoneyType
{
    CONFECTION,
    ESSENTIAL,
    GEM,
    GOLD,
    Gold,
    TOY,
}
