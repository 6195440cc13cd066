// Stand-in for NGUI: ActiveAnimation, headless, with only the members the game calls.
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

public class ActiveAnimation : UnityEngine.MonoBehaviour
{
    public static ActiveAnimation Play(Animation anim, string clipName, Direction playDirection) { throw new System.NotImplementedException(); }
}
