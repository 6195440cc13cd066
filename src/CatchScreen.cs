using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Catch (AR throw) screen singleton: Show(UICatchParameters), IsActive.
public class CatchScreen : engine.unity.BaseGameScreen
{
    public static CatchScreen Get { get; set; }
    public void Show(UICatchParameters showParams) { throw new System.NotImplementedException(); }
}
