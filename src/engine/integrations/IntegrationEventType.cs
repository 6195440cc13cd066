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
    // Kinds of integration events; member names listed below.
    public enum IntegrationEventType
    {
        AUTH,
        METERS_WALKED,
        POKEMON_CAUGHT,
        PURCHASE_INAPP,
        PURCHASE_INAPP_COMPLETE,
        PURCHASE_INAPP_FAIL,
        SHOW_AD_COMPLETE,
        TRAINER_FIGHT,
    }
}
