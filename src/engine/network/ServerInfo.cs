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
using engine.helpers;
using engine.helpers.load;
using engine.input;
using engine.integrations;
using engine.operations;
using engine.system;
using engine.system.threading;
using engine.unity;

namespace engine.network
{
    // Server connection settings built in AppController: ctor(serverUrl, authPath "enter", deployPath "deploy", appKey); AppKey read by SharedSettings and the SQLite file name.
    public class ServerInfo
    {
        public ServerInfo(string serverUrl, string enterPath, string deployPath, string appKey) { }
        public string AppKey;
    }
}
