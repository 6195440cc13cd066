using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Bank (IAP) position row: key (store product id), sortNum, moneyType, moneyCount.
public class BankData
{
    public int moneyCount;
    public int sortNum;
    public MoneyType moneyType;
    public string key;
}
