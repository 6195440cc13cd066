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
    // Window ids for [GameWindowParams]; member names listed below.
    public enum BaseGameWindowType
    {
        BankWindow,
        CatchResultWindow,
        CheatPanel,
        FaderWindow,
        FarmWindow,
        FightResultWindow,
        IncubatorQuestWindow,
        IncubatorWindow,
        InventoryWindow,
        LeaguesWindow,
        LoadingWindow,
        MenuWindow,
    }
}
