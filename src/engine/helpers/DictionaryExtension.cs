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
using engine.helpers.load;
using engine.input;
using engine.integrations;
using engine.network;
using engine.operations;
using engine.system;
using engine.system.threading;
using engine.unity;

namespace engine.helpers
{
    // Extension `ToDictionary(this Dictionary<K,V> source, Dictionary<K,V> dest)` that copies entries into an existing dictionary (UserController skill cache).
    public static class DictionaryExtension
    {
        public static void ToDictionary<TKey, TValue>(this Dictionary<TKey, TValue> source, Dictionary<TKey, TValue> destination) { throw new System.NotImplementedException(); }
    }
}
