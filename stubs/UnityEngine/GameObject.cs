// Stand-in for Unity engine: GameObject, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public sealed class GameObject : UnityEngine.Object
    {
        public bool activeSelf { get; set; }
        public int layer { get; set; }
        public Component AddComponent(Type componentType) { throw new System.NotImplementedException(); }
        public GameObject gameObject { get; set; }
        public GameObject(string name) { }
        public static GameObject Find(string name) { throw new System.NotImplementedException(); }
        public static GameObject FindGameObjectWithTag(string tag) { throw new System.NotImplementedException(); }
        public static GameObject FindWithTag(string tag) { throw new System.NotImplementedException(); }
        public static GameObject[] FindGameObjectsWithTag(string tag) { throw new System.NotImplementedException(); }
        public T AddComponent<T>() where T : Component { throw new System.NotImplementedException(); }
        public T GetComponent<T>() { throw new System.NotImplementedException(); }
        public T[] GetComponents<T>() { throw new System.NotImplementedException(); }
        public Transform transform { get; set; }
        public void SetActive(bool value) { throw new System.NotImplementedException(); }
    }
}
