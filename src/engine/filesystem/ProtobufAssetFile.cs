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
    // BaseAssetFile whose bytes are protobuf-deserialized into T, exposed as `Data` (read by reflection too).
    public class ProtobufAssetFile<T> : engine.filesystem.BaseAssetFile
    {
        public T Data { get; set; }
    }
}
