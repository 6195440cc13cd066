using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Texture cache singleton: Init().
public class TextureCacheHolder
{
    public static TextureCacheHolder Get { get; set; }
    public void Init() { throw new System.NotImplementedException(); }
}
