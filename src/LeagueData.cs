using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// League row: leagueNumber, needCupsMin/Max, win/lose cups ranges, creature level ranges per rarity, win bonus ids (map and PvP).
public class LeagueData
{
    public int commonMonLevelMax;
    public int commonMonLevelMin;
    public int epicMonLevelMax;
    public int epicMonLevelMin;
    public int leagueNumber;
    public int loseCupsMax;
    public int loseCupsMin;
    public int needCupsMax;
    public int needCupsMin;
    public int rareMonLevelMax;
    public int rareMonLevelMin;
    public int winCupsMax;
    public int winCupsMin;
    public int winMapBonusId;
    public int winPvpBonusId;
}
