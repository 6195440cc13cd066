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
    // Loading progress payload: float progress (0..100), string message; a shared static CacheEvent instance is filled and dispatched.
    public class LoadingProgressEventArgs
    {
        public float progress;
        public static LoadingProgressEventArgs CacheEvent { get; set; }
        public string message;
    }
}
