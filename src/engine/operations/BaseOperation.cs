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
    // Base of queued asynchronous operations; `Failed` flag read after completion.
    public abstract class BaseOperation
    {
        public bool Failed { get; set; }
        internal bool IsDone { get; set; }
        protected internal virtual void Update() { throw new System.NotImplementedException(); }
    }
}
