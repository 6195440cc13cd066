using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Settings window: static Show().
public class SettingsWindow : engine.unity.BaseGameWindow
{
    public static void Show() { throw new System.NotImplementedException(); }
}
