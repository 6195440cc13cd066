// Stand-in for Stan's Assets Ultimate Mobile billing (UM_*): UM_InAppPurchaseManager, the store
// client. Connect succeeds at once. The products are those in InAppProducts: the host may register
// priced ones there, and an id the game asks for that is not there gets a bare one. No one pays
// here: every purchase answers unpaid (Google's "user canceled"), except the next one after a test
// calls AnswerPaidForTest, which the game never calls.
using System;
using System.Collections.Generic;

public class UM_InAppPurchaseManager
{
    private const int ResponseOk = 0;
    private const int ResponseUserCanceled = 1;

    public static readonly List<UM_InAppProduct> InAppProducts = new List<UM_InAppProduct>();

    private static UM_InAppPurchaseManager _instance;

    private UM_PurchaseResult _paidAnswer;

    public event Action<UM_BillingConnectionResult> OnServiceConnected = delegate { };
    public event Action<UM_PurchaseResult> OnPurchaseFinished = delegate { };

    public static UM_InAppPurchaseManager Client
    {
        get { return _instance ?? (_instance = new UM_InAppPurchaseManager()); }
    }

    public bool IsConnected { get; private set; }

    public static UM_InAppProduct GetProductById(string id)
    {
        return InAppProducts.Find(p => p.id == id) ?? new UM_InAppProduct { id = id, DisplayName = id };
    }

    public void Connect()
    {
        IsConnected = true;
        OnServiceConnected(new UM_BillingConnectionResult { isSuccess = true });
    }

    public void Purchase(string productId)
    {
        UM_PurchaseResult result = _paidAnswer ?? new UM_PurchaseResult
        {
            ResponceCode = ResponseUserCanceled,
            TransactionId = string.Empty,
            Google_PurchaseInfo = new GooglePurchaseTemplate()
        };
        _paidAnswer = null;
        result.product = GetProductById(productId);
        Console.WriteLine("Billing: purchase {0} {1}", productId, result.isSuccess ? "paid" : "unpaid");
        OnPurchaseFinished(result);
    }

    // Test hook: the next purchase answers paid with the given order id and Google purchase JSON and
    // signature. The signature is the test's own; PaymentsIntegration still checks it.
    public void AnswerPaidForTest(string transactionId, string originalJson, string signature)
    {
        _paidAnswer = new UM_PurchaseResult
        {
            isSuccess = true,
            ResponceCode = ResponseOk,
            TransactionId = transactionId,
            Google_PurchaseInfo = new GooglePurchaseTemplate { OriginalJson = originalJson, Signature = signature }
        };
    }
}
