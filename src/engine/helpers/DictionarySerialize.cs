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
    // String-keyed value bag behind BaseSharedSettings: indexer get/set by key, ParseJSON(string) and ToJSON().
    public class DictionarySerialize
    {
        public DictionarySerialize() { }
        public object this[string key] { get { throw new System.NotImplementedException(); } set { } }
        public string ToJSON() { throw new System.NotImplementedException(); }
        public void ParseJSON(string json) { throw new System.NotImplementedException(); }
    }
}
