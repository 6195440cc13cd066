// Stand-in for Unity engine: RawImage, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace UnityEngine.UI
{
    public class RawImage : UnityEngine.MonoBehaviour
    {
    }
}
