// Stand-in for Photon PUN / ExitGames: PunRPC, headless, with only the members the game calls.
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

public class PunRPC : System.Attribute
{
    public PunRPC() { }
}
