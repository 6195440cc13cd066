// Stand-in for Unity engine: MonoBehaviour, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public class MonoBehaviour : UnityEngine.Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) { throw new System.NotImplementedException(); }
        public void CancelInvoke(string methodName) { throw new System.NotImplementedException(); }
        public void Invoke(string methodName, float time) { throw new System.NotImplementedException(); }
    }
}
