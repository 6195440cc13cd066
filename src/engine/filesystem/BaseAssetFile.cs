using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Unity.Controllers;
using engine.controllers;
using engine.data;
using engine.events;
using engine.helpers;
using engine.helpers.load;
using engine.input;
using engine.integrations;
using engine.network;
using engine.operations;
using engine.system;
using engine.system.threading;
using engine.unity;

namespace engine.filesystem
{
    // Downloaded/cached asset handle: IsLoaded; non-generic base so raw files can be stored in one dictionary.
    public class BaseAssetFile
    {
        public bool IsLoaded { get; set; }
    }
}
