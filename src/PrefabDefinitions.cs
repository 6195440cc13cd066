using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// String constants: Resources folders for prefabs (PathToPixelMons, PathToTrainers, PathToEnemies, PathToLures, PathToFX, PathToAds, PathToPlayer, PathToBotCars, PathToBonusOnMap, PathToChestOnMap).
public static class PrefabDefinitions
{
    public const string PathToAds = "";
    public const string PathToBonusOnMap = "";
    public const string PathToBotCars = "";
    public const string PathToChestOnMap = "";
    public const string PathToEnemies = "";
    public const string PathToFX = "";
    public const string PathToLures = "";
    public const string PathToPixelMons = "";
    public const string PathToPlayer = "";
    public const string PathToTrainers = "";
}
