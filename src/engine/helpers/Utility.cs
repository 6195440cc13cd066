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
using engine.helpers.load;
using engine.input;
using engine.integrations;
using engine.network;
using engine.operations;
using engine.system;
using engine.system.threading;
using engine.unity;

namespace engine.helpers
{
    // Static helpers: Time (server-synchronised unix time; long) and setTime(serverTimeStamp); GetDayTime() (ActionStreetMap.Explorer.Themes.DayTime from local clock); GetListSubclassByRawGeneric(Type openGeneric) (all loaded types deriving from it, used to find storages); SetShaderRecursive(Transform, Shader).
    public static class Utility
    {
        public static ActionStreetMap.Explorer.Themes.DayTime GetDayTime() { throw new System.NotImplementedException(); }
        public static List<Type> GetListSubclassByRawGeneric(Type generic) { throw new System.NotImplementedException(); }
        public static long Time { get; set; }
        public static void SetShaderRecursive(Transform root, Shader shader) { throw new System.NotImplementedException(); }
        public static void setTime(long timeStamp) { throw new System.NotImplementedException(); }
    }
}
