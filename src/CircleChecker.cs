using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Gesture recogniser for DragDropHandler: startId (index into recorded positions), Check() returns Result (circle clockwise/counter-clockwise, delete, false...).
public class CircleChecker
{
    public CircleChecker.Result Check() { throw new System.NotImplementedException(); }
    public CircleChecker() { }
    public int startId;
    // Outcome of CircleChecker.Check; members listed below.
    public enum Result
    {
        CIRCLE_CLOCKWISE,
        DELETE,
        FALSE,
    }
}
