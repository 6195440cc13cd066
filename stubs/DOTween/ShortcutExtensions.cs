// Stand-in for DOTween (DG.Tweening): ShortcutExtensions, headless, with only the members the game calls.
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
    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform target, float endValue, float duration) { throw new System.NotImplementedException(); }
        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration) { throw new System.NotImplementedException(); }
    }
}
