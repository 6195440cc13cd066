// Stand-in for WP8 native (Stan's Assets WP8 Native): WP8_Result, headless, with only the members the game calls.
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

public class WP8_Result
{
    public WP8_Result(bool isSuccess) { }
}
