/*
 * Passes only while the user lacks the artikul, meaning there is no record or its amount is 0;
 * artikul id 0 always fails.
 */
using UnityEngine;

public static class ChekBlockArtikulsNeed
{
    public static bool Check(NeedData data)
    {
        if (data.artikulId == 0) return false;

        UserArtikul userArtikulData = UserArtikulController.Get.GetUserArtikulByArtikulId(data.artikulId);

        return userArtikulData == null || userArtikulData.amount == 0;
    }
}
