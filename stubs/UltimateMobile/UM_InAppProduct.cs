// Stand-in for Stan's Assets Ultimate Mobile billing (UM_*): UM_InAppProduct, headless, with only the members the game calls.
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

public class UM_InAppProduct
{
    public string ActualPrice { get; set; }
    public string CurrencyCode { get; set; }
    public string DisplayName { get; set; }
    public string id { get; set; }
    public string LocalizedPrice { get; set; }
}
