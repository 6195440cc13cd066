using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Bonus (reward table) row: items (BonusItemData list), needs (conditions), minAmount/maxAmount items to roll.
public class BonusData
{
    public int maxAmount;
    public int minAmount;
    public List<BonusItemData> items;
    public List<NeedData> needs;
}
