using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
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
using engine.unity;

namespace Unity.Controllers
{
    // Scene-independent MonoBehaviour singleton that pumps update events (e.g. engine.events.MainUpdateOneSecond) to DependSceneEvent subscribers; `Get` creates it, `РаботайБлядь()` just forces creation.
    public class UpdateEventDispatcher : UnityEngine.MonoBehaviour
    {
        public static UpdateEventDispatcher Get { get; set; }
        public void РаботайБлядь() { throw new System.NotImplementedException(); }
    }
}
