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
    // Holds the queue policy enum Type (New = queue as new window, Top = show above all).
    public class WindowQueue
    {
        // Queue policy; members listed below.
        public enum Type
        {
            New,
            Top,
        }
    }
}
