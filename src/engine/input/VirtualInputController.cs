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
    // Static registry of virtual axes: RegisterVirtualAxis(axis) returns the (shared) registered instance.
    public static class VirtualInputController
    {
        public static VirtualInputAxis RegisterVirtualAxis(VirtualInputAxis axis) { throw new System.NotImplementedException(); }
    }
}
