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
    // (name invented) type of BaseWindow.Params: needFader, allowTouchOutside, isModal (bool), queueType (WindowQueue.Type).
    public class WindowParams
    {
        public bool allowTouchOutside;
        public bool isModal;
        public bool needFader;
        public WindowQueue.Type queueType;
    }
}
