using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// One debug overlay line: ctor(value, color), value, strColor (colour tag string), SetColor(Color).
public class DebugInfoParametre
{
    public DebugInfoParametre(string value, Color color) { }
    public string strColor;
    public string value;
    public void SetColor(Color color) { throw new System.NotImplementedException(); }
}
