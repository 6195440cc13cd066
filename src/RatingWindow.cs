using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Rating window: static Show().
public class RatingWindow : engine.unity.BaseGameWindow
{
    public static void Show() { throw new System.NotImplementedException(); }
}
