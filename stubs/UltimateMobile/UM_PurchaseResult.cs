// Stand-in for Stan's Assets Ultimate Mobile billing (UM_*): UM_PurchaseResult, headless, with only the members the game calls.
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

public class UM_PurchaseResult
{
    public bool isSuccess { get; set; }
    public GooglePurchaseTemplate Google_PurchaseInfo { get; set; }
    public int ResponceCode { get; set; }
    public string TransactionId { get; set; }
    public UM_InAppProduct product { get; set; }
}
