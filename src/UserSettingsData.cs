using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// (name invented) UserData.settings: activeAR, firstInitSpawn, notifInitSpawn, musicOn, soundOn, screenshotCounter, savedPixelmonDeck.
public class UserSettingsData
{
    public bool activeAR;
    public bool firstInitSpawn;
    public bool musicOn;
    public bool notifInitSpawn;
    public bool soundOn;
    public int screenshotCounter;
    public List<int> savedPixelmonDeck;
}
