// Stand-in for NGUI: NGUITools, headless, with only the members the game calls.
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

public static class NGUITools
{
    public static GameObject AddChild(GameObject parent, GameObject prefab) { throw new System.NotImplementedException(); }
    public static Vector2 screenSize { get; set; }
    public static void SetActive(GameObject go, bool state) { throw new System.NotImplementedException(); }
    public static void SetActiveSelf(GameObject go, bool state) { throw new System.NotImplementedException(); }
    public static void SetChildLayer(Transform t, int layer) { throw new System.NotImplementedException(); }
    public static void SetLayer(GameObject go, int layer) { throw new System.NotImplementedException(); }
}
