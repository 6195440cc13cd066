// Stand-in for ActionStreetMap: GeoProjection, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using ActionStreetMap.Core;
using ActionStreetMap.Core.Scene;
using ActionStreetMap.Core.Scene.Models;
using ActionStreetMap.Explorer;
using ActionStreetMap.Explorer.Infrastructure;
using ActionStreetMap.Explorer.Themes;
using ActionStreetMap.Infrastructure.Config;
using ActionStreetMap.Infrastructure.Dependencies;
using ActionStreetMap.Infrastructure.Diagnostic;
using ActionStreetMap.Infrastructure.IO;
using ActionStreetMap.Infrastructure.Utilities;
using ActionStreetMap.Osm.Entities;
using ActionStreetMap.Osm.Helpers;
using ActionStreetMap.Osm.Visitors;

namespace ActionStreetMap.Core.Utilities
{
    public static class GeoProjection
    {
        public static GeoCoordinate ToGeoCoordinate(GeoCoordinate relativeNullPoint, float x, float y) { throw new System.NotImplementedException(); }
        public static MapPoint ToMapCoordinate(GeoCoordinate relativeNullPoint, GeoCoordinate coordinate) { throw new System.NotImplementedException(); }
    }
}
