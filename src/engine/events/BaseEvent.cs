using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Unity.Controllers;
using engine.controllers;
using engine.data;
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

namespace engine.events
{
    // Keyed dispatcher with no payload: Subscribe/Unsubscribe/Contains(Action callback, enum key) and Dispatch(enum key); keys are any enum (generic method or Enum parameter). Base of AppStateController, StorageController, BaseSharedSettings, WindowController.
    public class BaseEvent
    {
        public bool Contains<TEnum>(Action callback, TEnum eventType) { throw new System.NotImplementedException(); }
        public void Dispatch<TEnum>(TEnum eventType) { throw new System.NotImplementedException(); }
        public void Subscribe<TEnum>(Action callback, TEnum eventType) { throw new System.NotImplementedException(); }
        public void Unsubscribe<TEnum>(Action callback, TEnum eventType) { throw new System.NotImplementedException(); }
    }
    // Same keyed dispatcher with payload T: Subscribe/Unsubscribe/Contains(Action<T>, enum key), Dispatch(T args, enum key); NetworkController calls Subscribe<NetworkEventType>(cb, key). Base of several src controllers (UserController, MapUnitsController, ...) and used as a field (ASMController).
    public class BaseEvent<T>
    {
        public BaseEvent() { }
        public bool Contains<TEnum>(Action<T> callback, TEnum eventType) { throw new System.NotImplementedException(); }
        public void Dispatch<TEnum>(T args, TEnum eventType) { throw new System.NotImplementedException(); }
        public void Subscribe<TEnum>(Action<T> callback, TEnum eventType) { throw new System.NotImplementedException(); }
        public void Unsubscribe<TEnum>(Action<T> callback, TEnum eventType) { throw new System.NotImplementedException(); }
    }
}
