/// <summary>
/// Passes only when payFlag equals the current user's isPayment flag.
/// </summary>
public static class ChekPaymentUserNeed
{
    public static bool Check(NeedData data)
    {
        return data.payFlag == UserController.Get.CurrentUser.user.isPayment;
    }
}
