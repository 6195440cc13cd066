using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using engine.unity;

// Global-namespace screen manager singleton: LoadUI(prefabName, isUseOverlayRootCamera=false) instantiates a UI prefab under the UI root and returns the GameObject; ShowScreen(BaseGameScreen), HideActiveScreen(), UiRoot (GameObject with UIRoot), AspectRatio, static Reset().
public class ScreenController
{
    public float AspectRatio { get; set; }
    public GameObject LoadUI(string name, bool isUseOverlayRootCamera = false) { throw new System.NotImplementedException(); }
    public GameObject UiRoot { get; set; }
    public static ScreenController Get { get; set; }
    public static void Reset() { throw new System.NotImplementedException(); }
    public void HideActiveScreen() { throw new System.NotImplementedException(); }
    public void ShowScreen(BaseGameScreen screen) { throw new System.NotImplementedException(); }
}
