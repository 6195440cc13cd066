using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// UI layout component: ForceUpdate() re-lays out children horizontally.
public class ObjectHorizontalPositioner : UnityEngine.MonoBehaviour
{
    public void ForceUpdate() { throw new System.NotImplementedException(); }
}
