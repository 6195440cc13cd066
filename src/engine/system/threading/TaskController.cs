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
using engine.unity;

namespace engine.system.threading
{
    // MonoBehaviour used through MonoSingleton<TaskController>: AddBackgroundThreadTask(Action) / AddMainThreadTask(Action) (threading for ActionStreetMap), РаботайБлядь() forces creation.
    public class TaskController : UnityEngine.MonoBehaviour
    {
        public void AddBackgroundThreadTask(Action process) { throw new System.NotImplementedException(); }
        public void AddMainThreadTask(Action process) { throw new System.NotImplementedException(); }
        public void РаботайБлядь() { throw new System.NotImplementedException(); }
    }
}
