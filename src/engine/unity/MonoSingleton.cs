using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Unity.Controllers;
using engine.controllers;
using engine.data;
using engine.events;
using engine.filesystem;
using engine.helpers;
using engine.helpers.load;
using engine.input;
using engine.integrations;
using engine.network;
using engine.operations;
using engine.system;
using engine.system.threading;

namespace engine.unity
{
    // Lazily created MonoBehaviour singleton (`Get`); protected virtual Init(), OnDestroy(), OnApplicationQuit() overridden by subclasses; public РаботайБлядь() ('work, damn it') just touches Get to create the instance.
    public class MonoSingleton<T> : UnityEngine.MonoBehaviour
    {
        public static T Get { get; set; }
        protected virtual void Init() { throw new System.NotImplementedException(); }
        protected virtual void OnApplicationQuit() { throw new System.NotImplementedException(); }
        protected virtual void OnDestroy() { throw new System.NotImplementedException(); }
        public void РаботайБлядь() { throw new System.NotImplementedException(); }
    }
}
