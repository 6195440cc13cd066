// Stand-in for Unity engine: Quaternion, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public struct Quaternion
    {
        public Quaternion(float x, float y, float z, float w) { }
        public static Quaternion Euler(float x, float y, float z) { throw new System.NotImplementedException(); }
        public static Quaternion Euler(Vector3 euler) { throw new System.NotImplementedException(); }
        public static Quaternion identity { get; set; }
        public static Quaternion Lerp(Quaternion a, Quaternion b, float t) { throw new System.NotImplementedException(); }
        public static Quaternion LookRotation(Vector3 forward, Vector3 upwards) { throw new System.NotImplementedException(); }
        public static Quaternion LookRotation(Vector3 forward) { throw new System.NotImplementedException(); }
        public Vector3 eulerAngles { get; set; }
    }
}
