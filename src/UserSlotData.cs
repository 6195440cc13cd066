using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Equipment slot: artikulid, userArtikulid, isActive.
public class UserSlotData
{
    public bool isActive;
    public int artikulid;
    public int userArtikulid;
    public UserSlotData() { }
}
