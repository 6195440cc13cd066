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
using engine.integrations;
using engine.network;
using engine.operations;
using engine.system;
using engine.system.threading;
using engine.unity;

namespace engine.input
{
    // Ids of virtual input axes (used with new VirtualInputAxis(id)).
    public enum InputAxis
    {
        CAMERA_DELTA_ROTATE_X,
        CAMERA_DELTA_ZOOM,
        PLAYER_MOVE_X,
        PLAYER_MOVE_Y,
    }
}
