using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Critical-hit rule per element: critElemetType (sic), critChance (int %), critValue (float multiplier).
public class CritElementType
{
    public ElementType critElemetType;
    public float critValue;
    public int critChance;
}
