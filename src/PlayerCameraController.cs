using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Player map camera (component): PlayerCamera, CameraTransform, Rotation(x,y), Zoom(delta), SetState(State), CurrentCompassRotation, CurretnOffsetPositionDistance (sic), ZoomMaxDistance.
public class PlayerCameraController : UnityEngine.MonoBehaviour
{
    public Camera PlayerCamera { get; set; }
    public float CurrentCompassRotation { get; set; }
    public float CurretnOffsetPositionDistance { get; set; }
    public float ZoomMaxDistance { get; set; }
    public Transform CameraTransform { get; set; }
    public void Rotation(float x, float y) { throw new System.NotImplementedException(); }
    public void SetState(PlayerCameraController.State state) { throw new System.NotImplementedException(); }
    public void Zoom(float delta) { throw new System.NotImplementedException(); }
    // Camera states; members listed below.
    public enum State
    {
        COMMON,
    }
}
