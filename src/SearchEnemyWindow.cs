using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// PvP search window: static Show().
public class SearchEnemyWindow : engine.unity.BaseGameWindow
{
    public static void Show() { throw new System.NotImplementedException(); }
}
