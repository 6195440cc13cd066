// Stand-in for Unity engine: Input, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Input
    {
        public static bool GetKeyUp(KeyCode key) { throw new System.NotImplementedException(); }
        public static bool GetMouseButton(int button) { throw new System.NotImplementedException(); }
        public static bool GetMouseButtonDown(int button) { throw new System.NotImplementedException(); }
        public static bool GetMouseButtonUp(int button) { throw new System.NotImplementedException(); }
        public static Compass compass { get; set; }
        public static float GetAxis(string axisName) { throw new System.NotImplementedException(); }
        public static int touchCount { get; set; }
        public static LocationService location { get; set; }
        public static Touch GetTouch(int index) { throw new System.NotImplementedException(); }
        public static Vector3 mousePosition { get; set; }
    }
}
