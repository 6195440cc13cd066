/*
 * Records in-app purchase results as UserPaymentsData entries. Each entry combines store result
 * fields with the currency and amount of the matching bank position, the app version and the
 * current time. ADD_PAYMENT is then raised with the transaction id. FlurryStatSent marks the first
 * payment with a given transaction id as reported to Flurry and saves it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using engine.events;
using engine.helpers;
using engine.managers;

public class UserPaymentsController
{



    #region SINGLETONE

    public class EventData
    {
        /// <summary>
        /// Filled with the stored payment's transaction id.
        /// </summary>
        public string transactionId { get; set; }
    }
   
    public enum EventType
    {
        ADD_PAYMENT ,
    }

    private UserPaymentsController()
    {
    }

    private static UserPaymentsController _instance = null;
    private static readonly BaseEvent<EventData> Dispatcher = new BaseEvent<EventData>();

    public static UserPaymentsController Get
    {
        get { return _instance ?? ( _instance = new UserPaymentsController() ); }
    }

    public static void Dispatch<EventType>(EventType evnt, UserPaymentsController.EventData arg = null)
    {
        Dispatcher.Dispatch<EventType>(arg, evnt);
    }

    public static void Subscribe<EventType>(EventType eventType, Action<EventData> action)
    {
        if (Dispatcher.Contains<EventType>(action, eventType))
            return;

        Dispatcher.Subscribe<EventType>(action, eventType);
    }

    public static void Unsubscribe<EventType>(EventType eventType, Action<EventData> action)
    {
        if (!Dispatcher.Contains<EventType>(action, eventType))
            return;

        Dispatcher.Unsubscribe<EventType>(action, eventType);
    }

    #endregion

    private void Save(UserPaymentsData userPayment)
    {
        UserPaymentsStorageData.Get.SaveObject( userPayment  );
    }

    public void AddPayment( UM_PurchaseResult result, bool isCheatDetected )
    {
        // The bank position is looked up by the store product id, and it supplies moneyType and
        // moneyAmount.
        BankData bankData = BankController.Get.GetPositionByKey( result.product.id );

        UserPaymentsData userPayment = UserPaymentsStorageData.Get.NewObject();

        userPayment.transactionId = result.TransactionId;
        // Failed results are recorded too, with isSuccess stored as received.
        userPayment.isSuccess = result.isSuccess;
        userPayment.responceCode = result.ResponceCode;
        userPayment.productId = result.product.id;
        userPayment.displayName = result.product.DisplayName;
        userPayment.localizedPrice = result.product.LocalizedPrice;
        userPayment.currencyCode = result.product.CurrencyCode;
        userPayment.actualPrice = result.product.ActualPrice;
        userPayment.clientVersion = AppVersion.VersionName;
        userPayment.deployVersion = AppVersion.DeployVersion;
        userPayment.time = Utility.Time;
        userPayment.moneyType = bankData.moneyType;
        userPayment.moneyAmount = bankData.moneyCount;
        userPayment.isCheatDetected = isCheatDetected;
        // Both sent flags start false. FlurryStatSent sets the Flurry flag.
        userPayment.isSentToServer = false;
        userPayment.isSentToFlurry = false;

        Save(userPayment);

        Dispatch( EventType.ADD_PAYMENT, new EventData(){transactionId = userPayment.transactionId} );
    }

    public void FlurryStatSent(string transactionId)
    {
        List<UserPaymentsData> payments = UserPaymentsStorageData.Get.GetValues();

        // Scans linearly and stops at the first match. An unknown id changes nothing.
        for (int i = 0; i < payments.Count; i++)
        {
            if (payments[i].transactionId == transactionId)
            {
                payments[i].isSentToFlurry = true;
                Save(payments[i]);
                break;
            }
        }
    }

    public void LogSavedPayments()
    {
        List<UserPaymentsData> payments = UserPaymentsStorageData.Get.GetValues();

        for (int i = 0; i < payments.Count; i++)
        {
        }
    }

   
    
}
