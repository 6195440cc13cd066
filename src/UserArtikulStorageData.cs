using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// User (SQLite) storage of UserArtikul.
public class UserArtikulStorageData : engine.data.UserLocalStorageData<UserArtikul>
{
    public static UserArtikulStorageData Get { get; set; }
}
