using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Creature info window: static Show(PokemonInfoWindowParams).
public class PokemonInfoWindow : engine.unity.BaseGameWindow
{
    public static void Show(PokemonInfoWindowParams showParams) { throw new System.NotImplementedException(); }
}
