// Stand-in for NGUI: UIScrollView, headless, with only the members the game calls.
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

public class UIScrollView : UnityEngine.MonoBehaviour
{
    public UIProgressBar verticalScrollBar;
    public void ResetPosition() { throw new System.NotImplementedException(); }
}
