// Stand-in for Unity engine: AndroidJavaObject, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public class AndroidJavaObject : System.IDisposable
    {
        public void Dispose() { }
        public ReturnType Call<ReturnType>(string methodName, params object[] args) { throw new System.NotImplementedException(); }
        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args) { throw new System.NotImplementedException(); }
        public ReturnType GetStatic<ReturnType>(string fieldName) { throw new System.NotImplementedException(); }
        public void CallStatic(string methodName, params object[] args) { throw new System.NotImplementedException(); }
    }
}
