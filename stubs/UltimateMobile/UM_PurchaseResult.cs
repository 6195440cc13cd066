// Stand-in for Stan's Assets Ultimate Mobile billing (UM_*): UM_PurchaseResult, the answer to a purchase.
public class UM_PurchaseResult
{
    public bool isSuccess { get; set; }
    public int ResponceCode { get; set; }
    public string TransactionId { get; set; }
    public UM_InAppProduct product { get; set; }
    public GooglePurchaseTemplate Google_PurchaseInfo { get; set; }
}
