using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Item categories; members listed below.
public enum ArtikulType
{
    CUBE,
    GYM,
    WEAPON,
}
