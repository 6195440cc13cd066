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
    // Extension `GetCustomProperties<T>(this ExitGames.Client.Photon.Hashtable, string key, TryParse-style delegate, T default)` reading a typed Photon room property.
    public static class HashtableExtension
    {
        public static T GetCustomProperties<T>(this ExitGames.Client.Photon.Hashtable table, string key, TryParseHandler<T> parser, T defaultValue) { throw new System.NotImplementedException(); }
    }
}
