// Stand-in for Unity engine: Animation, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public sealed class Animation : UnityEngine.Behaviour, System.Collections.IEnumerable
    {
        public IEnumerator GetEnumerator() { throw new System.NotImplementedException(); }
        public bool isPlaying { get; set; }
        public bool Play() { throw new System.NotImplementedException(); }
        public bool Play(string animation) { throw new System.NotImplementedException(); }
    }
}
