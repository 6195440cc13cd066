using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Unity.Controllers;
using engine.controllers;
using engine.data;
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

namespace engine.events
{
    // Result of a network request: ServerUserId, StatusCode (1,2 errors, 3 = new app version), deploy_version (string), serverTimeStamp (passed to Utility.setTime).
    public class NetworkEventArgs
    {
        public int ServerUserId;
        public int StatusCode;
        public long serverTimeStamp;
        public string deploy_version;
    }
}
