// Stand-in for Stan's Assets Ultimate Mobile billing (UM_*): GooglePurchaseTemplate, headless, with only the members the game calls.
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

public class GooglePurchaseTemplate
{
    public string OriginalJson;
    public string Signature;
}
