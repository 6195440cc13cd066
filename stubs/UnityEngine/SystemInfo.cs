// Stand-in for Unity engine: SystemInfo, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class SystemInfo
    {
        public static bool supportsGyroscope { get; set; }
        public static int processorCount { get; set; }
        public static int processorFrequency { get; set; }
        public static int systemMemorySize { get; set; }
    }
}
