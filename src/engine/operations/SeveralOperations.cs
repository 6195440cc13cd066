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
    // Runs a params list of operations in order as one operation.
    public class SeveralOperations : engine.operations.BaseOperation
    {
        public SeveralOperations(params BaseOperation[] operations) { }
    }
}
