// Stand-in for Unity engine: Rigidbody, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public class Rigidbody : UnityEngine.Component
    {
        public bool useGravity { get; set; }
        public float maxAngularVelocity { get; set; }
        public Vector3 angularVelocity { get; set; }
        public Vector3 velocity { get; set; }
        public void AddForce(Vector3 force, ForceMode mode) { throw new System.NotImplementedException(); }
        public void AddTorque(Vector3 torque, ForceMode mode) { throw new System.NotImplementedException(); }
    }
}
