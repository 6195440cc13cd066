// Stand-in for Unity engine: LocationService, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public class LocationService
    {
        public bool isEnabledByUser { get; set; }
        public LocationInfo lastData { get; set; }
        public LocationServiceStatus status { get; set; }
        public void Start(float desiredAccuracyInMeters, float updateDistanceInMeters) { throw new System.NotImplementedException(); }
        public void Stop() { throw new System.NotImplementedException(); }
    }
}
