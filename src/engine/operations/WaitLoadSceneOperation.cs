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
    // Completes when the named scene has finished loading.
    public class WaitLoadSceneOperation : engine.operations.BaseOperation
    {
        public WaitLoadSceneOperation(string sceneName) { }
    }
}
