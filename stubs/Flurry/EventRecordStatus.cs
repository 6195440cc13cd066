// Stand-in for Flurry analytics SDK (namespace Analytics): EventRecordStatus, headless, with only the members the game calls.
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
    public enum EventRecordStatus
    {
        Recorded,
    }
}
