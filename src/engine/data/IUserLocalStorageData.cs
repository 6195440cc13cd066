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
    // Extra wiring for user storages, set by StorageController: TableName (type full name), SqlConnect (SQLiteDBConnection), Serializer (IProtobufDataSerializer).
    public interface IUserLocalStorageData
    {
        IProtobufDataSerializer Serializer { get; set; }
        SQLiteDBConnection SqlConnect { get; set; }
        string TableName { get; set; }
    }
}
