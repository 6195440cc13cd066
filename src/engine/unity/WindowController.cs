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
    // Window manager singleton (BaseEvent): ActiveWindow (top window or null), ForceHideAllWindow(), DispatchEvent(GameEvent) (windows opened 'by event' react), Subscribe(Action, EventType.SHOW_FIRST_WINDOW/HIDE_LAST_WINDOW) to block input while windows are open.
    public class WindowController : engine.events.BaseEvent
    {
        public BaseWindow ActiveWindow { get; set; }
        public static WindowController Get { get; set; }
        public void DispatchEvent(WindowController.GameEvent gameEvent) { throw new System.NotImplementedException(); }
        public void ForceHideAllWindow() { throw new System.NotImplementedException(); }
        // Window-stack events; members listed below.
        public enum EventType
        {
            HIDE_LAST_WINDOW,
            SHOW_FIRST_WINDOW,
        }
        // Game-state events that windows can be opened by (MessageWindowParams.openByEvent); members listed below.
        public enum GameEvent
        {
            IN_FIGHT,
            IN_MAP,
            UNUSED,
        }
    }
}
