using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// User inventory row: Id, artikulId, amount, used, hp.
public class UserArtikul
{
    public bool used;
    public int amount;
    public int artikulId;
    public int hp;
    public int Id;
}
