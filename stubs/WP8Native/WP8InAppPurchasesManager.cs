// Stand-in for WP8 native (Stan's Assets WP8 Native): WP8InAppPurchasesManager, headless, with only the members the game calls.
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

public class WP8InAppPurchasesManager
{
    public List<WP8ProductTemplate> Products { get; set; }
    public static WP8InAppPurchasesManager Instance { get; set; }
}
