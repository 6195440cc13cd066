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
    // NGUI window MonoBehaviour: static Load(prefabName) instantiates a window prefab (returns BaseWindow, cast with `as`); Params (WindowParams) configure fader/modality/queue; InternalShow(WindowShowParameters = null) queues/shows it and stores ShowParams; virtual OnShow/OnHide; Hide(); IsShow.
    public class BaseWindow : UnityEngine.MonoBehaviour
    {
        public bool IsShow { get; set; }
        public static BaseWindow Load(string name) { throw new System.NotImplementedException(); }
        public virtual void OnHide() { throw new System.NotImplementedException(); }
        public virtual void OnShow() { throw new System.NotImplementedException(); }
        public void Hide() { throw new System.NotImplementedException(); }
        public void InternalShow() { throw new System.NotImplementedException(); }
        public void InternalShow(WindowShowParameters showParams) { throw new System.NotImplementedException(); }
        public WindowParams Params { get; set; }
        public WindowShowParameters ShowParams { get; set; }
    }
}
