// Stand-in for NGUI: UIWidget, headless, with only the members the game calls.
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

public class UIWidget : UIRect
{
    public Color color { get; set; }
    public int height { get; set; }
    public int width { get; set; }
    public void ResizeCollider() { throw new System.NotImplementedException(); }
}
