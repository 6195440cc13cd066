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
    // Keys for NetworkController events.
    public enum NetworkEventType
    {
        AUTH_COMPLETE,
        AUTH_ERROR,
        GET_DEPLOY_COMPLETE,
        GET_DEPLOY_ERROR,
    }
}
