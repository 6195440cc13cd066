// Stand-in for Unity engine: LoadSceneMode, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine;
using UnityEngine.UI;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single,
    }
}
