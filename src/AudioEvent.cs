using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Sound ids for SoundsController.Play; members listed below.
public enum AudioEvent
{
    BATTLE_LOSE,
    BATTLE_WIN,
    CUBE_THROVING,
    CUBES_FLY,
    POKEMON_HIT,
    POKEMON_MISS,
    POKEMON_RESULT_WINDOW,
}
