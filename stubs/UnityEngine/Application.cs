// Stand-in for Unity engine: Application, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Application
    {
        public static bool isEditor { get; set; }
        public static int targetFrameRate { get; set; }
        public static string persistentDataPath { get; set; }
        public static SystemLanguage systemLanguage { get; set; }
        public static void CaptureScreenshot(string filename) { throw new System.NotImplementedException(); }
        public static void OpenURL(string url) { throw new System.NotImplementedException(); }
    }
}
