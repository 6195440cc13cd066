/*
 * Looks up bank offers in BankStorageData and buys them as in-app purchases. PurchaseMoney checks
 * that the key exists, and PurchaseInapp registers completion and failure listeners and sends a
 * purchase event. On completion, the offer's moneyType and moneyCount are passed to
 * UserController.SetUserMoney. Both listeners are removed on whichever outcome arrives first.
 */
using System;
using System.Collections.Generic;
using engine.integrations;
using engine.managers;
using UnityEngine;

public sealed class BankController
{
    #region singleton

    private static BankController _instance = null;

    private BankController()
    {
    }

    /// <summary>
    /// Created on first access and reused after that.
    /// </summary>
    public static BankController Get
    {
        get { return _instance ?? (_instance = new BankController()); }
    }

    #endregion

    public int BlockAmount
    {
        get { return 1; }
    }

    /// <summary>
    /// Sorts the list from storage in place, ascending by sortNum, so offers with sortNum 1, 3, 2
    /// come back in the order 1, 2, 3.
    /// </summary>
    public List<BankData> GetBankPositions()
    {
        List<BankData> result = BankStorageData.Get.GetValues();
        result.Sort((x, y) => x.sortNum.CompareTo(y.sortNum));
        return result;
    }
    
    
    public BankData GetPositionByKey(string key)
    {
        return BankStorageData.Get.GetObjectByKey(key);
    }

    public void PurchaseMoney(string key)
    {
        BankData curBankPosition = GetPositionByKey(key);
        // An unknown key ends the call without starting a purchase.
        if (curBankPosition == null)
        {
            return;
        }

        PurchaseInapp(key);
    }

    private void PurchaseInapp(string key)
    {
        // The listeners are added before the event is sent, so a result raised during SendEvent is
        // still handled.
        IntegrationsManager.Get.AddListener(IntegrationEventType.PURCHASE_INAPP_COMPLETE, OnPurchaseComplete);
        IntegrationsManager.Get.AddListener(IntegrationEventType.PURCHASE_INAPP_FAIL, OnPurchaseFail);
        // The product id is written onto the single shared purchase event object just before it is
        // sent.
        IntegrationEventPurchaseInapp.Get.ProductId = key;
        IntegrationsManager.Get.SendEvent(IntegrationEventPurchaseInapp.Get);
    }

    private void OnPurchaseComplete(IIntegration integ, IntegrationEvent evnt)
    {
        IntegrationsManager.Get.RemoveListener(IntegrationEventType.PURCHASE_INAPP_COMPLETE, OnPurchaseComplete);
        IntegrationsManager.Get.RemoveListener(IntegrationEventType.PURCHASE_INAPP_FAIL, OnPurchaseFail);
        // The granted offer is looked up by the product id carried in the completion event, not by
        // the key the purchase started with.
        string productId = (evnt as IntegrationEventPurchaseInappComplete).ProductId;
        PurchaseComplete(productId);
    }

    private void OnPurchaseFail(IIntegration integ, IntegrationEvent evnt)
    {
        IntegrationsManager.Get.RemoveListener(IntegrationEventType.PURCHASE_INAPP_COMPLETE, OnPurchaseComplete);
        IntegrationsManager.Get.RemoveListener(IntegrationEventType.PURCHASE_INAPP_FAIL, OnPurchaseFail);
    }

    private void PurchaseComplete(string key)
    {
        BankData data = GetPositionByKey(key);
        UserController.Get.SetUserMoney(data.moneyType, data.moneyCount);
    }
}
