// Stand-in for Unity engine: BoxCollider, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public class BoxCollider : UnityEngine.Collider
    {
        public Vector3 size { get; set; }
    }
}
