using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// User storage of UserData.
public class UserStorageData : engine.data.UserLocalStorageData<UserData>
{
    public static UserStorageData Get { get; set; }
}
