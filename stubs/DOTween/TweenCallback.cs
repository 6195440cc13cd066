// Stand-in for DOTween (DG.Tweening): TweenCallback, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using AnimationOrTween;
using ExitGames.Client.Photon;
using Photon;
using Tastybits.CamCap;

namespace DG.Tweening
{
    public delegate void TweenCallback();
}
