// Stand-in for Tastybits.CamCap: CameraCaptureUI, headless, with only the members the game calls.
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
    public class CameraCaptureUI : UnityEngine.MonoBehaviour
    {
        public CameraCaptureController controller { get; set; }
        public static CameraCaptureUI instance { get; set; }
        public void Awake() { throw new System.NotImplementedException(); }
        public void SetActiveAndStartCapture(bool active, Action<bool> callback) { throw new System.NotImplementedException(); }
        public void StopCamera() { throw new System.NotImplementedException(); }
    }
}
