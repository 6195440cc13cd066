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
    // Singleton queue that runs operations sequentially across frames: Add(BaseOperation) and Add(Action).
    public class OperationsManager
    {
        public static OperationsManager Get { get; set; }
        public void Add(Action action) { throw new System.NotImplementedException(); }
        public void Add(BaseOperation operation) { throw new System.NotImplementedException(); }
    }
}
