// Stand-in for Photon PUN / ExitGames: Hashtable, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using AnimationOrTween;
using DG.Tweening;
using Photon;
using Tastybits.CamCap;

namespace ExitGames.Client.Photon
{
    public class Hashtable : System.Collections.Generic.Dictionary<object, object>
    {
        public Hashtable() { }
    }
}
