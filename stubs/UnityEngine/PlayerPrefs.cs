// Stand-in for Unity engine: PlayerPrefs, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        public static bool HasKey(string key) { throw new System.NotImplementedException(); }
        public static string GetString(string key) { throw new System.NotImplementedException(); }
        public static void Save() { throw new System.NotImplementedException(); }
        public static void SetString(string key, string value) { throw new System.NotImplementedException(); }
    }
}
