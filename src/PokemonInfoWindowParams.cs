using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// WindowShowParameters with id, levelData, canUpgrade (object initializer).
public class PokemonInfoWindowParams : engine.unity.WindowShowParameters
{
    public bool canUpgrade;
    public int id;
    public PixelmonLevelData levelData;
    public PokemonInfoWindowParams() { }
}
