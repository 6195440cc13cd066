// Stand-in for Unity engine: Shader, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public class Shader : UnityEngine.Object
    {
        public static Shader Find(string name) { throw new System.NotImplementedException(); }
    }
}
