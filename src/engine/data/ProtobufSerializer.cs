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
    // Protobuf serializer model (looks like a protobuf-net precompiled TypeModel): Serialize(Stream, object) and Deserialize(Stream, object, Type).
    public class ProtobufSerializer
    {
        public object Deserialize(Stream source, object value, Type type) { throw new System.NotImplementedException(); }
        public ProtobufSerializer() { }
        public void Serialize(Stream dest, object value) { throw new System.NotImplementedException(); }
    }
}
