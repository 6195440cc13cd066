// Stand-in for Unity engine: Resources, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Resources
    {
        public static Object Load(string path) { throw new System.NotImplementedException(); }
        public static T Load<T>(string path) where T : Object { throw new System.NotImplementedException(); }
    }
}
