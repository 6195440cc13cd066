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
using engine.network;
using engine.operations;
using engine.system.threading;
using engine.unity;

namespace engine.system
{
    // Device capability info singleton (`engine.system.ISystemInfo.Get`): IsLowDevice decides lighter spawn bonuses and animator use.
    public abstract class ISystemInfo
    {
        public bool IsLowDevice { get; set; }
        public static ISystemInfo Get { get; set; }
    }
}
