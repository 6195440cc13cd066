using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// One reward-table entry: type (BonusItemType), weight/prob, minAmount/maxAmount, artikulId / moneyType / bonusId (nested bonus), needs.
public class BonusItemData
{
    public BonusItemType type;
    public int artikulId;
    public int bonusId;
    public int maxAmount;
    public int minAmount;
    public int prob;
    public int weight;
    public List<NeedData> needs;
    public MoneyType moneyType;
}
