using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Static audio: Init(), Play(AudioEvent), PlayMapMusic(), CheckUserSettings() (apply music/sound toggles).
public static class SoundsController
{
    public static void CheckUserSettings() { throw new System.NotImplementedException(); }
    public static void Init() { throw new System.NotImplementedException(); }
    public static void Play(AudioEvent audioEvent) { throw new System.NotImplementedException(); }
    public static void PlayMapMusic() { throw new System.NotImplementedException(); }
}
