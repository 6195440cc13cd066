// Stand-in for Flurry analytics SDK (namespace Analytics): Flurry, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using AnimationOrTween;
using DG.Tweening;
using ExitGames.Client.Photon;
using Photon;
using Tastybits.CamCap;

namespace Analytics
{
    public sealed class Flurry : Analytics.MonoSingleton<Analytics.Flurry>
    {
        public EventRecordStatus LogEvent(string eventName, Dictionary<string, string> parameters) { throw new System.NotImplementedException(); }
        public void LogAppVersion(string version) { throw new System.NotImplementedException(); }
        public void LogUserID(string userId) { throw new System.NotImplementedException(); }
        public void SetLogLevel(LogLevel level) { throw new System.NotImplementedException(); }
        public void StartSession(string iOSApiKey, string androidApiKey) { throw new System.NotImplementedException(); }
    }
}
