// Stand-in for Unity engine: Time, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; set; }
        public static float smoothDeltaTime { get; set; }
        public static float time { get; set; }
    }
}
