// Stand-in for Unity engine: WaitForEndOfFrame, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public sealed class WaitForEndOfFrame : UnityEngine.YieldInstruction
    {
        public WaitForEndOfFrame() { }
    }
}
