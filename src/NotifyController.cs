using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Toast notifications: Get.Push(NotifyData).
public class NotifyController
{
    public static NotifyController Get { get; set; }
    public void Push(NotifyData data) { throw new System.NotImplementedException(); }
}
