using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Game's BaseSharedSettings subclass singleton: Init(appKey), GetValue<T>(key, default), SetValue<T>(key, value, save) (inherited from src BaseSharedSettings).
public class SharedSettings : engine.data.BaseSharedSettings
{
    public static SharedSettings Get { get; set; }
    public void Init(string appKey) { throw new System.NotImplementedException(); }
}
