// Stand-in for Unity engine: Compass, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public class Compass
    {
        public bool enabled { get; set; }
        public float trueHeading { get; set; }
    }
}
