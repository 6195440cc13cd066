using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Singleton of game-balance settings (ints): bonus ids for ads/spawns/start, CubesCntForAds, SurePvpWinCount, catch essential counts.
public class SettingsController
{
    public int BankBonusForADS;
    public int BotPixelMonBonus;
    public int CubesCntForAds;
    public int FirstCatchPokemonByType;
    public int FirstSpawnMonsBonus;
    public int LureBonusForADS;
    public int OtherCatchPokemonByType;
    public int ShopBonusForADS;
    public int SpawnMonsBonus;
    public int SpawnMonsSmallBonus;
    public int SpawnMonsTrashBonus;
    public int SpawnTrainerBonus;
    public int SpawnTrainerSmallBonus;
    public int StartBonus;
    public int SurePvpWinCount;
    public static SettingsController Get { get; set; }
}
