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
using engine.integrations;
using engine.network;
using engine.operations;
using engine.system;
using engine.system.threading;
using engine.unity;

namespace engine.input
{
    // One virtual input axis fed by KeyboardManager/GPS/camera processes: ctor(id), Update(float value, float sensitivity) and Update(Vector3 position, float sensitivity), Reset(); read AxisValue (float), Position and DeltaPosition (Vector3).
    public class VirtualInputAxis
    {
        public float AxisValue { get; set; }
        public Vector3 DeltaPosition { get; set; }
        public Vector3 Position { get; set; }
        public VirtualInputAxis(int id) { }
        public void Reset() { throw new System.NotImplementedException(); }
        public void Update(float value, float sensitivity) { throw new System.NotImplementedException(); }
        public void Update(Vector3 position, float sensitivity) { throw new System.NotImplementedException(); }
    }
}
