// Stand-in for NGUI: UITweener, headless, with only the members the game calls.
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

public class UITweener : UnityEngine.MonoBehaviour
{
    public void ResetToBeginning() { throw new System.NotImplementedException(); }
}
