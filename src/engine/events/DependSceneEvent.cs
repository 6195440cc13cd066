using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Unity.Controllers;
using engine.controllers;
using engine.data;
using engine.filesystem;
using engine.helpers;
using engine.helpers.load;
using engine.input;
using engine.integrations;
using engine.network;
using engine.operations;
using engine.system;
using engine.system.threading;
using engine.unity;

namespace engine.events
{
    // Static global event channel per (event marker, args) pair: GlobalSubscribe(Action<TArgs>), GlobalUnsubscribe, GlobalDispatch(args); used for LoadingProgressEvent progress.
    public static class DependSceneEvent<TEvent, TArgs>
    {
        public static void GlobalDispatch(TArgs args) { throw new System.NotImplementedException(); }
        public static void GlobalSubscribe(Action<TArgs> callback) { throw new System.NotImplementedException(); }
        public static void GlobalUnsubscribe(Action<TArgs> callback) { throw new System.NotImplementedException(); }
    }
    // Static global event channel without args: GlobalSubscribe(Action, bool dependScene) (second arg: drop on scene change or not), GlobalUnsubscribe(Action), GlobalDispatch().
    public static class DependSceneEvent<TEvent>
    {
        public static void GlobalDispatch() { throw new System.NotImplementedException(); }
        public static void GlobalSubscribe(Action callback, bool dependScene) { throw new System.NotImplementedException(); }
        public static void GlobalUnsubscribe(Action callback) { throw new System.NotImplementedException(); }
    }
}
