// Stand-in for Tastybits.CamCap: CameraCaptureController, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using AnimationOrTween;
using DG.Tweening;
using ExitGames.Client.Photon;
using Photon;

namespace Tastybits.CamCap
{
    public class CameraCaptureController : UnityEngine.MonoBehaviour
    {
        public int cameraFPS { get; set; }
        public int cameraHeight { get; set; }
        public int cameraWidth { get; set; }
    }
}
