using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Static storage of LeagueData; also maxLeague (int, highest league number).
public class LeagueStorageData : engine.data.StorageData<int, LeagueData>
{
    public int maxLeague { get; set; }
    public static LeagueStorageData Get { get; set; }
}
