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
using engine.system;
using engine.system.threading;
using engine.unity;

namespace engine.operations
{
    // (name invented) type of LoadLevelOperation.ProgressDispather: Subscribe(Action<float>) for progress 0..1 (or 0..100).
    public class ProgressDispatcher
    {
        public void Subscribe(Action<float> callback) { throw new System.NotImplementedException(); }
    }
}
