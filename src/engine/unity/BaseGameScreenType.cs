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
using engine.system;
using engine.system.threading;

namespace engine.unity
{
    // Screen ids for [ScreenParams]; member names listed below (game-specific values in an engine enum).
    public enum BaseGameScreenType
    {
        FIGHT,
        GOLD_BAR,
        InitScreen,
        KillCamScreen,
        MapScreen,
        PersScreen,
    }
}
