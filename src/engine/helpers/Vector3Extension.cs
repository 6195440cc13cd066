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
using engine.helpers.load;
using engine.input;
using engine.integrations;
using engine.network;
using engine.operations;
using engine.system;
using engine.system.threading;
using engine.unity;

namespace engine.helpers
{
    // GetFlatDistance(Vector3 a, Vector3 b): distance ignoring Y; called both as static and as extension method (`this Vector3`).
    public static class Vector3Extension
    {
        public static float GetFlatDistance(this Vector3 from, Vector3 to, int _unused = 0) { throw new System.NotImplementedException(); }
        public static float GetFlatDistance(Vector3 a, Vector3 b) { throw new System.NotImplementedException(); }
    }
}
