/*
 * Passes when the user owns the artikul. Id 0 or no record fails, count 0 accepts any record, and
 * otherwise amount must reach count.
 */
using UnityEngine;

public static class ChekArtikulsNeed
{
    public static bool Check(NeedData data)
    {
        if (data.artikulId == 0) return false;

        UserArtikul userArtikulData = UserArtikulController.Get.GetUserArtikulByArtikulId(data.artikulId);

        if (userArtikulData == null) return false;

        return data.count == 0 ? true : userArtikulData.amount >= data.count;
    }
}
