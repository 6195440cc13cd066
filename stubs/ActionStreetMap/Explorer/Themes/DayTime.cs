// Stand-in for ActionStreetMap: DayTime, headless, with only the members the game calls.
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
using ActionStreetMap.Infrastructure.Config;
using ActionStreetMap.Infrastructure.Dependencies;
using ActionStreetMap.Infrastructure.Diagnostic;
using ActionStreetMap.Infrastructure.IO;
using ActionStreetMap.Infrastructure.Utilities;
using ActionStreetMap.Osm.Entities;
using ActionStreetMap.Osm.Helpers;
using ActionStreetMap.Osm.Visitors;

namespace ActionStreetMap.Explorer.Themes
{
    public enum DayTime
    {
        Day,
        Night,
        UNDEFINED,
    }
}
