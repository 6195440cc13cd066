using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Gyroscope camera driver singleton for AR: active, SetCamera(GameObject), Update(), Free(), start rotations (GetStartCameraRotation, GetStartCameraParentRotation as Vector3 euler angles).
public class GyroController
{
    public bool active;
    public static GyroController Get { get; set; }
    public Vector3 GetStartCameraParentRotation { get; set; }
    public Vector3 GetStartCameraRotation { get; set; }
    public void Free() { throw new System.NotImplementedException(); }
    public void SetCamera(GameObject camera) { throw new System.NotImplementedException(); }
    public void Update() { throw new System.NotImplementedException(); }
}
