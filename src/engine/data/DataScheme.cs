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
    // Protobuf-deserialized index of static data: dataInfo list of (type = full name of the data class, mtime) used to build each storage file URL.
    public class DataScheme
    {
        public List<DataSchemeInfo> dataInfo;
    }
}
