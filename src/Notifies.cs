using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// In-game notification feed singleton held by MapScreen (Notifies.Get).
public class Notifies
{
    public static Notifies Get { get; set; }
}
