// Stand-in for Photon PUN / ExitGames: PhotonView, headless, with only the members the game calls.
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

public class PhotonView : Photon.MonoBehaviour
{
    public bool isMine { get; set; }
    public int viewID { get; set; }
    public void RPC(string methodName, PhotonPlayer targetPlayer, params object[] parameters) { throw new System.NotImplementedException(); }
    public void RPC(string methodName, PhotonTargets target, params object[] parameters) { throw new System.NotImplementedException(); }
}
