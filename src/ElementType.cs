using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// (name invented) element enum returned by GetPixelmonElementTypeByID (ToString() gives a sprite name) and compared in ElementTypeData/CritElementType.
public enum ElementType
{

}
