using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Active lure row: Id, artikulId, latitude, longitude, cTime.
public class UserLureData
{
    public double latitude;
    public double longitude;
    public int artikulId;
    public int Id;
    public long cTime;
}
