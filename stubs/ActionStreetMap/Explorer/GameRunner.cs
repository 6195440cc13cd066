// Stand-in for ActionStreetMap: GameRunner, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using ActionStreetMap.Core;
using ActionStreetMap.Core.Scene;
using ActionStreetMap.Core.Scene.Models;
using ActionStreetMap.Core.Utilities;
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

namespace ActionStreetMap.Explorer
{
    public class GameRunner
    {
        public GameRunner(Container container, MessageBus messageBus) { }
        public GeoCoordinate RelativeNullPoint { get; set; }
        public void OnGeoPositionChanged(GeoCoordinate position) { throw new System.NotImplementedException(); }
        public void OnMapPositionChanged(MapPoint position) { throw new System.NotImplementedException(); }
        public void RunGame(GeoCoordinate coordinate) { throw new System.NotImplementedException(); }
    }
}
