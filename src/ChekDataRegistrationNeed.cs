/*
 * Passes when the user's timeRegistered lies between fromRegTime and toRegTime, both inclusive; a
 * bound of 0 is left open.
 */
using UnityEngine;

public static class ChekDataRegistrationNeed
{
    public static bool Check(NeedData data)
    {
        double regTime = UserController.Get.CurrentUser.user.timeRegistered;

        if (data.fromRegTime != 0 && regTime < data.fromRegTime) return false;

        if (data.toRegTime != 0 && regTime > data.toRegTime) return false;

        return true;
    }
}
