// Stand-in for Unity engine: Camera, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public class Camera : UnityEngine.Behaviour
    {
        public float aspect { get; set; }
        public float fieldOfView { get; set; }
        public Ray ScreenPointToRay(Vector3 position) { throw new System.NotImplementedException(); }
        public Vector3 WorldToScreenPoint(Vector3 position) { throw new System.NotImplementedException(); }
    }
}
