// Stand-in for Unity engine: LocationInfo, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public struct LocationInfo
    {
        public double timestamp { get; set; }
        public float horizontalAccuracy { get; set; }
        public float latitude { get; set; }
        public float longitude { get; set; }
    }
}
