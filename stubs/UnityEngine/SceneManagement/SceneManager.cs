// Stand-in for Unity engine: SceneManager, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine;
using UnityEngine.UI;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static Scene GetActiveScene() { throw new System.NotImplementedException(); }
        public static void LoadScene(string sceneName, LoadSceneMode mode) { throw new System.NotImplementedException(); }
        public static void LoadScene(string sceneName) { throw new System.NotImplementedException(); }
    }
}
