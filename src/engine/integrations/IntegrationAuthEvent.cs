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
using engine.network;
using engine.operations;
using engine.system;
using engine.system.threading;
using engine.unity;

namespace engine.integrations
{
    // Singleton (`Get`) IntegrationEvent sent after auth.
    public class IntegrationAuthEvent : engine.integrations.IntegrationEvent
    {
        public static IntegrationAuthEvent Get { get; set; }
    }
}
