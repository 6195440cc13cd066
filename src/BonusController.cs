/*
 * Rolls random rewards from bonus definitions and grants them to the user.
 * BonusController.ProcessBonus drops items whose needs fail and draws a random number of weighted
 * items without repeats. It then adds every unweighted item, rolls each kept item's prob, and
 * tallies artikuls, money and exp into a BonusResult. Nested bonuses recurse into that same
 * result. Nothing is granted until BonusResult.Apply hands the tallies to the user controllers
 * inside storage transactions.
 */
using System;
using System.Collections.Generic;

using engine.helpers;

using engine.datamodel.artikuls;
using engine.datamodel.bonus;
using engine.datamodel.skills;
using engine.datamodel.needs;

using UnityEngine;

/// <summary>
/// Accumulates the outcome of one ProcessBonus call, nested bonuses included: kept items, artikul
/// counts by artikul id, money per type, nested bonus ids and total exp.
/// </summary>
public sealed class BonusResult
{
    public BonusResult(int bonusId)
    {
        this.bonusId = bonusId;
        
        items = new List<BonusItemData>();
        
        artikuls = new Dictionary<int, int>();
        money = new Dictionary<MoneyType, int>();
        bonuses = new List<int>();
        exp = 0;
    }

    public int bonusId { get; private set; }
    
    public List<BonusItemData> items { get; private set; }
    
    public Dictionary<int, int> artikuls { get; private set; }
    public Dictionary<MoneyType, int> money { get; private set; }
    public List<int> bonuses { get; private set; }
    public int exp { get; set; }

    public override string ToString()
    {
        // Produces a single-line report; empty artikul and money sections print nothing between
        // their separators, while an empty bonuses list prints a dash.
        var report = new System.Text.StringBuilder(string.Format("[BonusResult > " + "bonusId: {0} | ", bonusId));
        
        report.Append("artikuls: ");
        foreach (var item in artikuls)
        {
            report.AppendFormat("[artikul_id: {0}, amount: {1}]", item.Key, item.Value);
        }
        report.Append(" | ");
        
        report.Append("money: ");
        foreach (var item in money)
        {
            report.AppendFormat("[money_type: {0}, amount: {1}]", item.Key, item.Value);
        }
        report.Append(" | ");
        
        report.Append("bonuses: ");
        if (bonuses.Count == 0) report.Append(" - ");
        foreach (var item in bonuses)
        {
            report.AppendFormat("[bonus_id: {0}]", item);
        }
        report.Append(" | ");

        report.AppendFormat("exp: {0}", exp);

        report.Append("]");
        return report.ToString();
    }

    public void Print()
    {
    }

    public BonusResult Apply(bool needEquip)
    {
        // User and artikul storage transactions are opened around the grants so they commit
        // together; they are committed in the reverse order of opening.
        UserStorageData.Get.BeginTransaction();
        UserArtikulStorageData.Get.BeginTransaction();
        
        Apply();
        
        if (needEquip)
        {
            // Equipping runs after the rewards are added and before the commits, so it is
            // committed together with them.
            UserController.Get.EquipBonusResult(this);
        }
        
        UserArtikulStorageData.Get.CommitTransaction();
        UserStorageData.Get.CommitTransaction();

        return this;
    }
    
    private void Apply()
    {
        GiveArtikuls();
        GiveMoneys();
        GiveSkills();
        GiveExp();
    }

    private void GiveArtikuls()
    {
        foreach (var key in artikuls.Keys)
        {
            UserArtikulController.Get.AddUserArtikulByArtikulId(key, artikuls[key]);
        }
    }

    private void GiveMoneys()
    {
        foreach (var key in money.Keys)
        {
            UserController.Get.SetUserMoney(key, money[key]);
        }
    }

    private void GiveSkills()
    {
    }

    private void GiveExp()
    {
        UserController.Get.SetUserExp(exp);
    }
}

/// <summary>
/// Turns bonus definitions from BonusStorageData into BonusResult tallies; it only rolls rewards
/// and never grants them.
/// </summary>
public sealed class BonusController
{
    #region singleton
    private static BonusController _instance = null;
    private BonusController() { }

    public static BonusController Get
    {
        get
        {
            return _instance ?? (_instance = new BonusController());
        }
    }
    #endregion
    
    public BonusData GetBonusData(int bonusId)
    {
        return BonusStorageData.Get.GetObjectByKey(bonusId);
    }

    public BonusResult ProcessBonus(int bonusId)
    {
        return ProcessBonus(bonusId, null);
    }

    /// <summary>
    /// The public overload starts with no result, and nested calls from AddBonus pass the shared
    /// one, so every level adds into the same tallies. A missing bonus, one with no items, or one
    /// whose needs fail returns the result unchanged.
    /// </summary>
    private BonusResult ProcessBonus(int bonusId, BonusResult processResult)
    {
        processResult = processResult ?? new BonusResult(bonusId);
        
        var bonusData = GetBonusData(bonusId);
        if (bonusData == null) return processResult;

        if (bonusData.items == null || bonusData.items.Count == 0) return processResult;

        NeedData unsuccessNeedData = null;
        if (!NeedsController.Get.CheckNeeds(bonusData.needs, out unsuccessNeedData)) return processResult;
        
        var bonusItemsWeighted = new List<BonusItemData>();
        var bonusItemsNotWeighted = new List<BonusItemData>();
        // Items whose own needs fail are dropped, and the rest are split by weight; allWeight
        // totals only the positive weights used for the draw.
        int allWeight = 0;
        foreach (var item in bonusData.items)
        {
            NeedData unsuccessItemNeedData = null;
            if (!NeedsController.Get.CheckNeeds(item.needs, out unsuccessItemNeedData)) continue;
            
            if (item.weight > 0)
            {
                bonusItemsWeighted.Add(item);
                allWeight += item.weight;
            }
            else
            {
                bonusItemsNotWeighted.Add(item);
            }
        }

        var processedItems = new List<BonusItemData>();
        ProcessWeighted(bonusData, bonusItemsWeighted, allWeight, processedItems);
        ProcessNotWeighted(bonusItemsNotWeighted, processedItems);
        ProcessProb(processedItems, processResult);
        
        return processResult;
    }
    
    private void ProcessWeighted(BonusData bonusData, List<BonusItemData> bonusItems, int allWeight, List<BonusItemData> processedItems)
    {
        if (bonusItems.Count == 0 || allWeight == 0) return;

        // Unity's integer Random.Range excludes its upper bound, so the + 1 makes the pick count
        // run from minAmount to maxAmount inclusive.
        int bonusItemsCount = UnityEngine.Random.Range(bonusData.minAmount, bonusData.maxAmount + 1);
        for (int i = 0; i < bonusItemsCount; i++)
        {
            // When more picks are asked for than there are weighted items, the loop stops once
            // every weight has been used up.
            if (allWeight <= 0) return;
            
            int curWeight = 0;
            // Roulette pick: with weights 10, 30 and 60, allWeight is 100, and a roll of 35 passes
            // the running totals 10 and then 40, so the second item is chosen.
            int randomWeigth = UnityEngine.Random.Range(1, allWeight + 1);
            BonusItemData selectedItem = null;
             
            foreach (var item in bonusItems)
            {
                curWeight += item.weight;
                if (curWeight >= randomWeigth)
                {
                    selectedItem = item;
                    break;
                }
            }
            
            if (selectedItem != null)
            {
                // The chosen item leaves the pool and its weight leaves the total, so it cannot be
                // drawn twice; after the pick above, the next roll is from 1 to 70.
                bonusItems.Remove(selectedItem);
                allWeight -= selectedItem.weight;
                processedItems.Add(selectedItem);
            }
        }   
    }

    private void ProcessNotWeighted(List<BonusItemData> bonusItems, List<BonusItemData> processedItems)
    {
        if (bonusItems.Count == 0) return;

        foreach (var item in bonusItems)
        {
            // Items with weight 0 or less always go on to the probability roll.
            processedItems.Add(item);
        }   
    }
    
    private void ProcessProb(List<BonusItemData> processedItems, BonusResult processResult)
    {
        foreach (var processedItem in processedItems)
        {
            // An item is kept when a roll from 1 to 100 is at most prob: prob 30 keeps on rolls 1
            // to 30, prob 100 or more always keeps, and prob 0 or less never does.
            if (processedItem.prob < 100)
            {
                var rnd = UnityEngine.Random.Range(1, 101);
                if (processedItem.prob < rnd) continue;
            }
              
            // Kept items are recorded before their type is handled, so items of types with no
            // handler still appear in items.
            processResult.items.Add(processedItem);
            switch (processedItem.type)
            {
                case BonusItemType.ARTIKUL:
                    AddArtikul(processedItem, processResult);
                    break;
                case BonusItemType.MONEY:
                    AddMoney(processedItem, processResult);
                    break;
                case BonusItemType.BONUS:
                    AddBonus(processedItem, processResult);
                    break;
                case BonusItemType.SKILL:
                    AddSkill(processedItem, processResult);
                    break;
                case BonusItemType.EXP:
                    AddExp(processedItem, processResult);
                    break;
                default :
                    break;
            }
        }
    }

    private void AddArtikul(BonusItemData itemData, BonusResult processResult)
    {
        // Amounts are rolled per item, and repeated artikul ids add up; two items with the same id
        // that roll 2 and 5 give 7.
        int count = UnityEngine.Random.Range(itemData.minAmount, itemData.maxAmount + 1);
        
        if (processResult.artikuls.ContainsKey(itemData.artikulId))
        {
            processResult.artikuls[itemData.artikulId] += count;
        }
        else
        {
            processResult.artikuls.Add(itemData.artikulId, count);
        }
    }
    
    private void AddMoney(BonusItemData itemData, BonusResult processResult)
    {
        var count = UnityEngine.Random.Range(itemData.minAmount, itemData.maxAmount + 1);
        
        if (processResult.money.ContainsKey(itemData.moneyType))
        {
            processResult.money[itemData.moneyType] += count;
        }
        else
        {
            processResult.money.Add(itemData.moneyType, count);
        }
    }
    
    private void AddBonus(BonusItemData itemData, BonusResult processResult)
    {
        // The comparison is with the shared result's bonusId, which is the outermost bonus, so a
        // nested item pointing back to it is skipped.
        if (processResult.bonusId == itemData.bonusId) return;
        
        // The nested id is recorded before processing, so it is listed even if that bonus then
        // yields nothing.
        processResult.bonuses.Add(itemData.bonusId);
        ProcessBonus(itemData.bonusId, processResult);
    }
    
    private void AddSkill(BonusItemData itemData, BonusResult processResult)
    {
    }

    private void AddExp(BonusItemData itemData, BonusResult processResult)
    {
        // Rolled amounts from every exp item, nested bonuses included, add into one total.
        processResult.exp += UnityEngine.Random.Range(itemData.minAmount, itemData.maxAmount + 1);
    }
}
