// Stand-in for Stan's Assets Ultimate Mobile billing (UM_*): UM_InAppPurchaseManager, headless, with only the members the game calls.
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

public class UM_InAppPurchaseManager
{
    public bool IsConnected { get; set; }
    public event Action<UM_BillingConnectionResult> OnServiceConnected;
    public event Action<UM_PurchaseResult> OnPurchaseFinished;
    public static UM_InAppProduct GetProductById(string id) { throw new System.NotImplementedException(); }
    public static UM_InAppPurchaseManager Client { get; set; }
    public void Connect() { throw new System.NotImplementedException(); }
    public void Purchase(string productId) { throw new System.NotImplementedException(); }
}
