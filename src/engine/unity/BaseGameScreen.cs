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
    // Base of full-screen UI states (InitScreen, MapScreen, FightScreen...); screens are plain objects (InitScreen is created with `new`), with virtual Init()/Release(), IsActive; ScreenController.ShowScreen switches them.
    public class BaseGameScreen
    {
        public bool IsActive { get; set; }
        public virtual void Init() { throw new System.NotImplementedException(); }
        public virtual void Release() { throw new System.NotImplementedException(); }
    }
}
