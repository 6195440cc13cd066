// Stand-in for Photon PUN / ExitGames: RoomOptions, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using AnimationOrTween;
using DG.Tweening;
using ExitGames.Client.Photon;
using Photon;
using Tastybits.CamCap;

public class RoomOptions
{
    public byte maxPlayers;
    public ExitGames.Client.Photon.Hashtable customRoomProperties;
    public RoomOptions() { }
    public string[] customRoomPropertiesForLobby;
}
