// Stand-in for Photon PUN / ExitGames: Room, headless, with only the members the game calls.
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

public class Room
{
    public bool open { get; set; }
    public bool visible { get; set; }
    public ExitGames.Client.Photon.Hashtable customProperties { get; set; }
    public string name { get; set; }
    public void SetCustomProperties(ExitGames.Client.Photon.Hashtable propertiesToSet) { throw new System.NotImplementedException(); }
}
