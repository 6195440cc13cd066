using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// User statistics counters (ads shown, fights, catches, meters walked, first-time flags).
public class UserStatsData
{
    public bool firstDeckShow;
    public bool firstShowGameMap;
    public bool firstShowTraining;
    public int adsShown;
    public int fightsWin;
    public int metersWalked;
    public int pokemonsCaught;
    public int pokemonTrained;
    public int trainersFight;
    public int tryPokemonsCaught;
    public UserStatsData() { }
}
