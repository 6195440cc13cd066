// Stand-in for Unity engine: Object, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public class Object
    {
        public override bool Equals(object other) { throw new System.NotImplementedException(); }
        public static bool operator !=(Object x, Object y) { throw new System.NotImplementedException(); }
        public static bool operator ==(Object x, Object y) { throw new System.NotImplementedException(); }
        public static implicit operator bool(Object exists) { throw new System.NotImplementedException(); }
        public static Object FindObjectOfType(Type type) { throw new System.NotImplementedException(); }
        public static T[] FindObjectsOfType<T>() where T : Object { throw new System.NotImplementedException(); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { throw new System.NotImplementedException(); }
        public static void Destroy(Object obj) { throw new System.NotImplementedException(); }
        public static void DontDestroyOnLoad(Object target) { throw new System.NotImplementedException(); }
        public string name { get; set; }
    }
}
