// Stand-in for Unity engine: GUI, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class GUI
    {
        public static bool Button(Rect position, string text) { throw new System.NotImplementedException(); }
        public static Color color { get; set; }
    }
}
