// Stand-in for DOTween (DG.Tweening): TweenSettingsExtensions, headless, with only the members the game calls.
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
    public static class TweenSettingsExtensions
    {
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tweener { throw new System.NotImplementedException(); }
    }
}
