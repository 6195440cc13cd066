// Stand-in for Stan's Assets Ultimate Mobile billing (UM_*): UM_BillingConnectionResult, the answer to Connect.
public class UM_BillingConnectionResult
{
    public bool isSuccess { get; set; }
}
