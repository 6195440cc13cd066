// Stand-in for Unity engine: Random, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Random
    {
        public static float Range(float min, float max) { throw new System.NotImplementedException(); }
        public static int Range(int min, int max) { throw new System.NotImplementedException(); }
    }
}
