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
    // Serialize<T>(T)->byte[] / Deserialize<T>(byte[]) contract implemented by src ProtobufDataSerializer; given to user storages to (de)serialize rows.
    public interface IProtobufDataSerializer
    {
        byte[] Serialize<T>(T data);
        T Deserialize<T>(byte[] data);
    }
}
