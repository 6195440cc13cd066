/*
 * Passes when the user's level is within levelMin and levelMax inclusive. A bound of 0 is
 * disabled, so min 5 with max 0 accepts level 7.
 */
using UnityEngine;

public static class ChekLevelNeed
{
    public static bool Check(NeedData data)
    {
        int userLevel = UserController.Get.GetUserLevel();

        if (data.levelMin != 0 && userLevel < data.levelMin) return false;

        if (data.levelMax != 0 && userLevel > data.levelMax) return false;

        return true;
    }
}
