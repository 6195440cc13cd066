using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Shop window: static Show().
public class ShopWindow : engine.unity.BaseGameWindow
{
    public static void Show() { throw new System.NotImplementedException(); }
}
