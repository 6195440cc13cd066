// Stand-in for Stan's Assets Ultimate Mobile billing (UM_*): GooglePurchaseTemplate, the Google Play
// purchase data: the purchase JSON and its signature.
public class GooglePurchaseTemplate
{
    public string OriginalJson;
    public string Signature;
}
