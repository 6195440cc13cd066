using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Generic message/confirm window: static Show(MessageWindowParams), IsShowWindow.
public class MessageWindow : engine.unity.BaseGameWindow
{
    public static bool IsShowWindow { get; set; }
    public static void Show(MessageWindowParams prms) { throw new System.NotImplementedException(); }
}
