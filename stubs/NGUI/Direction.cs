// Stand-in for NGUI: Direction, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using DG.Tweening;
using ExitGames.Client.Photon;
using Photon;
using Tastybits.CamCap;

namespace AnimationOrTween
{
    public enum Direction
    {
        Forward,
    }
}
