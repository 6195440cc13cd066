using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Local push-notification singleton: РаботайБлядь() creates it.
public class NotificationController : UnityEngine.MonoBehaviour
{
    public static NotificationController Get { get; set; }
    public void РаботайБлядь() { throw new System.NotImplementedException(); }
}
