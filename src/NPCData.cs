using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Bot car row: prefabName.
public class NPCData
{
    public string prefabName;
}
