// Stand-in for ActionStreetMap: FailDetectionService, headless, with only the members the game calls.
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
using ActionStreetMap.Explorer.Themes;
using ActionStreetMap.Infrastructure.Config;
using ActionStreetMap.Infrastructure.Dependencies;
using ActionStreetMap.Infrastructure.Diagnostic;
using ActionStreetMap.Infrastructure.IO;
using ActionStreetMap.Infrastructure.Utilities;
using ActionStreetMap.Osm.Entities;
using ActionStreetMap.Osm.Helpers;
using ActionStreetMap.Osm.Visitors;

namespace ActionStreetMap.Explorer.Infrastructure
{
    public class FailDetectionService : ActionStreetMap.Explorer.Infrastructure.IFailDetectionService
    {
        public bool CanLoadFromReserveUrl { get; set; }
    }
}
