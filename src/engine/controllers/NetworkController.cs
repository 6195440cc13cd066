using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Unity.Controllers;
using engine.data;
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

namespace engine.controllers
{
    // Game-server client: BaseEvent<NetworkEventArgs> dispatcher keyed by NetworkEventType; ProcessAuth(serverUserId) and ProcessGetDeployVersion(serverUserId) send requests to SrvInfo endpoints and dispatch *_COMPLETE / *_ERROR with NetworkEventArgs.
    public class NetworkController : engine.events.BaseEvent<engine.events.NetworkEventArgs>
    {
        public static NetworkController Get { get; set; }
        public void ProcessAuth(int serverUserId) { throw new System.NotImplementedException(); }
        public void ProcessGetDeployVersion(int serverUserId) { throw new System.NotImplementedException(); }
    }
}
