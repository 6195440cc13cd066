using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Unity.Controllers;
using engine.controllers;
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
using engine.unity;

namespace engine.data
{
    // One entry of DataScheme.dataInfo: `type` (string, data class full name) and `mtime` (file version passed to FileName).
    public class DataSchemeInfo
    {
        public long mtime;
        public string type;
    }
}
