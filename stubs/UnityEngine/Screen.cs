// Stand-in for Unity engine: Screen, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Screen
    {
        public static float dpi { get; set; }
        public static int height { get; set; }
        public static int width { get; set; }
    }
}
