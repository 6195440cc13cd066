// Stand-in for Stan's Assets Ultimate Mobile billing (UM_*): UM_BillingConnectionResult, headless, with only the members the game calls.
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

public class UM_BillingConnectionResult
{
    public bool isSuccess { get; set; }
}
