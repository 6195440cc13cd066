using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Core user profile: nick, level, exp, cups, league, isPayment, timeRegistered, money (Dictionary<MoneyType,int>).
public class User
{
    public bool isPayment;
    public Dictionary<MoneyType, int> money;
    public int cups;
    public int exp;
    public int league;
    public int level;
    public long timeRegistered;
    public string nick;
    public User() { }
}
