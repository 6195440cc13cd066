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
    // Non-generic view of every storage: Clear(), InitData() (user storages: load from SQLite) and InitData(object) (static storages: take the deserialized Dictionary<TKey,TValue>).
    public interface IStorageData
    {
        void Clear();
        void InitData();
        void InitData(object data);
    }
}
