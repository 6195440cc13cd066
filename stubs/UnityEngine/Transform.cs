// Stand-in for Unity engine: Transform, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public class Transform : UnityEngine.Component, System.Collections.IEnumerable
    {
        public IEnumerator GetEnumerator() { throw new System.NotImplementedException(); }
        public int childCount { get; set; }
        public Quaternion localRotation { get; set; }
        public Quaternion rotation { get; set; }
        public Transform GetChild(int index) { throw new System.NotImplementedException(); }
        public Transform parent { get; set; }
        public Vector3 eulerAngles { get; set; }
        public Vector3 forward { get; set; }
        public Vector3 InverseTransformPoint(Vector3 position) { throw new System.NotImplementedException(); }
        public Vector3 InverseTransformVector(Vector3 vector) { throw new System.NotImplementedException(); }
        public Vector3 localEulerAngles { get; set; }
        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; }
        public Vector3 position { get; set; }
        public Vector3 TransformPoint(Vector3 position) { throw new System.NotImplementedException(); }
        public Vector3 TransformVector(Vector3 vector) { throw new System.NotImplementedException(); }
        public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo) { throw new System.NotImplementedException(); }
        public void SetParent(Transform parent) { throw new System.NotImplementedException(); }
        public void Translate(Vector3 translation, Space relativeTo) { throw new System.NotImplementedException(); }
    }
}
