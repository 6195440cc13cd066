// Stand-in for NGUI: UIProgressBar, headless, with only the members the game calls.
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

public class UIProgressBar : UnityEngine.MonoBehaviour
{
    public float value { get; set; }
}
