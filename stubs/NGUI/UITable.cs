// Stand-in for NGUI: UITable, headless, with only the members the game calls.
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

public class UITable : UnityEngine.MonoBehaviour
{
    public int columns;
    public Vector2 padding;
    public void Reposition() { throw new System.NotImplementedException(); }
}
