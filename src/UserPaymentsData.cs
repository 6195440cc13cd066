using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Payment log row (product/transaction ids, prices, currency, flags, response code, time, money granted).
public class UserPaymentsData
{
    public bool isCheatDetected;
    public bool isSentToFlurry;
    public bool isSentToServer;
    public bool isSuccess;
    public int moneyAmount;
    public int responceCode;
    public long time;
    public MoneyType moneyType;
    public string actualPrice;
    public string clientVersion;
    public string currencyCode;
    public string deployVersion;
    public string displayName;
    public string localizedPrice;
    public string productId;
    public string transactionId;
}
