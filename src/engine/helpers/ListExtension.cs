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
    // Extension `Shuffle()` on lists (random in-place shuffle).
    public static class ListExtension
    {
        public static void Shuffle<T>(this IList<T> list) { throw new System.NotImplementedException(); }
    }
}
