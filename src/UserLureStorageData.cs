using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// User storage of UserLureData.
public class UserLureStorageData : engine.data.UserLocalStorageData<UserLureData>
{
    public static UserLureStorageData Get { get; set; }
}
