// Stand-in for Unity engine: TextAsset, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public class TextAsset : UnityEngine.Object
    {
        public string text { get; set; }
    }
}
