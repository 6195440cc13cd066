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
using engine.unity;

// Extension `IsEmpty()` on collections (used on List<PixelmonFightData> in FightWindow, which has no engine using, so it must be in the global namespace or System.*): true when Count == 0.
public static class CollectionExtension
{
    public static bool IsEmpty<T>(this ICollection<T> collection) { throw new System.NotImplementedException(); }
}
