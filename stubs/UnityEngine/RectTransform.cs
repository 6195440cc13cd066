// Stand-in for Unity engine: RectTransform, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public sealed class RectTransform : UnityEngine.Transform
    {
        public Vector2 sizeDelta { get; set; }
        public Vector3 anchoredPosition3D { get; set; }
    }
}
