using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Creature deck screen singleton: Show().
public class DeckScreen : engine.unity.BaseGameScreen
{
    public static DeckScreen Get { get; set; }
    public void Show() { throw new System.NotImplementedException(); }
}
