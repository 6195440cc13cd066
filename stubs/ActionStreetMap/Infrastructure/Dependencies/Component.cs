// Stand-in for ActionStreetMap: Component, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using ActionStreetMap.Core;
using ActionStreetMap.Core.Scene;
using ActionStreetMap.Core.Scene.Models;
using ActionStreetMap.Core.Utilities;
using ActionStreetMap.Explorer;
using ActionStreetMap.Explorer.Infrastructure;
using ActionStreetMap.Explorer.Themes;
using ActionStreetMap.Infrastructure.Config;
using ActionStreetMap.Infrastructure.Diagnostic;
using ActionStreetMap.Infrastructure.IO;
using ActionStreetMap.Infrastructure.Utilities;
using ActionStreetMap.Osm.Entities;
using ActionStreetMap.Osm.Helpers;
using ActionStreetMap.Osm.Visitors;

namespace ActionStreetMap.Infrastructure.Dependencies
{
    public class Component
    {
        public Component Singleton() { throw new System.NotImplementedException(); }
        public Component Use<T>() { throw new System.NotImplementedException(); }
        public static Component For<T>() { throw new System.NotImplementedException(); }
    }
}
