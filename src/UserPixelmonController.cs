using System.Collections.Generic;

/// <summary>
/// The user's creatures: the creature items the user holds, with their level and HP.
/// </summary>
public class UserPixelmonController
{
    private static UserPixelmonController _instance = null;

    public static UserPixelmonController Get
    {
        get { return _instance ?? (_instance = new UserPixelmonController()); }
    }

    private UserPixelmonController()
    {
    }

    /// <summary>
    /// The creatures' static rows (the same objects ArtikulController returns), in the order they
    /// were first caught.
    /// </summary>
    public List<PixelMonData> GetUserPixelMons()
    {
        List<PixelMonData> retList = new List<PixelMonData>();
        List<UserArtikul> userArtikuls = UserArtikulStorageData.Get.GetValues();
        userArtikuls.Sort((a, b) => a.Id.CompareTo(b.Id));
        foreach (UserArtikul userArtikul in userArtikuls)
        {
            if (userArtikul.amount <= 0)
                continue;

            PixelMonData data = ArtikulController.Get.GetPixelMonDataByArtikulId(userArtikul.artikulId);
            if (data != null)
                retList.Add(data);
        }
        return retList;
    }

    public PixelmonLevelData GetCurrentLevelPixelmon(int pixelmonId)
    {
        return GetPixelmonLevelByLevel(pixelmonId, UserArtikulController.Get.GetUserArtikulLevel(pixelmonId));
    }

    /// <summary>
    /// The highest level row of the creature not above level; its lowest level row when level is below
    /// them all.
    /// </summary>
    public PixelmonLevelData GetPixelmonLevelByLevel(int pixelmonId, int level)
    {
        PixelmonLevelData result = null;
        PixelmonLevelData lowest = null;
        foreach (PixelmonLevelData levelData in ArtikulController.Get.GetPixelMonDataByArtikulId(pixelmonId).levels)
        {
            if (levelData.level <= level && (result == null || levelData.level > result.level))
                result = levelData;
            if (lowest == null || levelData.level < lowest.level)
                lowest = levelData;
        }
        return result ?? lowest;
    }

    /// <summary>
    /// A fight does not keep its damage, so an owned creature starts each fight with the full HP of
    /// its level; 0 when the user does not own it.
    /// </summary>
    public int GetSavedPixelmonHP(int pixelmonId)
    {
        UserArtikul userArtikul = UserArtikulController.Get.GetUserArtikulByArtikulId(pixelmonId);
        if (userArtikul == null || userArtikul.amount <= 0)
            return 0;

        return GetCurrentLevelPixelmon(pixelmonId).hp;
    }
}
