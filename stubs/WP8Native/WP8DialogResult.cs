// Stand-in for WP8 native (Stan's Assets WP8 Native): WP8DialogResult, headless, with only the members the game calls.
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

public enum WP8DialogResult
{
    DECLINED,
    NO,
    YES,
}
