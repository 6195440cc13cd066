using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Player avatar animator wrapper (component): SetSpeedRunMoving(float).
public class PlayerAnimatorController : UnityEngine.MonoBehaviour
{
    public void SetSpeedRunMoving(float speed) { throw new System.NotImplementedException(); }
}
