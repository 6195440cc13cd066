using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// User storage of UserPaymentsData.
public class UserPaymentsStorageData : engine.data.UserLocalStorageData<UserPaymentsData>
{
    public static UserPaymentsStorageData Get { get; set; }
}
