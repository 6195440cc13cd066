using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Profile window: static Show().
public class ProfileWindow : engine.unity.BaseGameWindow
{
    public static void Show() { throw new System.NotImplementedException(); }
}
