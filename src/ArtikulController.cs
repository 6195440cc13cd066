using System.Collections.Generic;

/// <summary>
/// Lookups over the static item ('artikul') table. Creatures, trainers, cubes, lures and map bonuses
/// are artikuls too: each row holds the sub-data of its kind.
/// </summary>
public class ArtikulController
{
    private static ArtikulController _instance = null;

    public static ArtikulController Get
    {
        get { return _instance ?? (_instance = new ArtikulController()); }
    }

    private ArtikulController()
    {
    }

    #region ARTIKULS

    public ArtikulData GetArtikul(int artikulId)
    {
        return ArtikulStorageData.Get.GetObjectByKey(artikulId);
    }

    public List<ArtikulData> GetArtikuls(ArtikulType artikulType)
    {
        return ArtikulStorageData.Get.GetValues().FindAll(a => a.artikulType == artikulType);
    }

    /// <summary>
    /// The cube the player throws; the game has one.
    /// </summary>
    public CubeData GetCubeData()
    {
        var cube = GetArtikuls(ArtikulType.CUBE).Find(a => a.cube != null);
        return cube == null ? null : cube.cube;
    }

    /// <summary>
    /// The lure the player places; the game has one.
    /// </summary>
    public LureData GetLureData()
    {
        var lure = GetArtikuls(ArtikulType.LURE).Find(a => a.lure != null);
        return lure == null ? null : lure.lure;
    }

    /// <summary>
    /// Null when the id is no creature.
    /// </summary>
    public PixelMonData GetPixelMonDataByArtikulId(int artikulId)
    {
        var artikul = GetArtikul(artikulId);
        return artikul == null ? null : artikul.pixelMon;
    }

    public TrainerData GetTrainerDataByArtikulId(int artikulId)
    {
        var artikul = GetArtikul(artikulId);
        return artikul == null ? null : artikul.trainer;
    }

    public BonusOnMapData getBonusOnMapData(int bonusOnMapId)
    {
        var artikul = GetArtikul(bonusOnMapId);
        return artikul == null ? null : artikul.bonusOnMap;
    }

    #endregion

    #region ELEMENTS

    public ElementTypeData GetElementData(int elementTypeDataId)
    {
        return ElementTypeStorageData.Get.GetObjectByKey(elementTypeDataId);
    }

    public ElementType GetPixelmonElementTypeByID(int pixelmonId)
    {
        return GetElementData(GetPixelMonDataByArtikulId(pixelmonId).elementTypeDataID).elementType;
    }

    #endregion

    #region SKILLS

    /// <summary>
    /// Null when the artikul has no such skill.
    /// </summary>
    public SkillData GetSkill(int artikulId, SkillId skillId)
    {
        SkillData skill = null;
        ArtikulData artikul = GetArtikul(artikulId);
        if (artikul != null)
            artikul.skills.TryGetValue(skillId, out skill);
        return skill;
    }

    /// <summary>
    /// Adds the skills of the given artikuls to the cache: a skill already there is combined into a
    /// new object (sums added, multipliers multiplied), so the stored skills stay unchanged.
    /// </summary>
    public void ApplySkillsForArtikuls(Dictionary<SkillId, SkillData> skillCache, int[] artikulIds)
    {
        foreach (int artikulId in artikulIds)
        {
            ArtikulData artikul = GetArtikul(artikulId);
            if (artikul == null)
                continue;

            foreach (var pair in artikul.skills)
            {
                SkillData had;
                skillCache[pair.Key] = skillCache.TryGetValue(pair.Key, out had) ? Combine(had, pair.Value) : pair.Value;
            }
        }
    }

    private static SkillData Combine(SkillData a, SkillData b)
    {
        return new SkillData
        {
            floatValSum = a.floatValSum + b.floatValSum,
            intValSum = a.intValSum + b.intValSum,
            floatValMult = a.floatValMult * b.floatValMult,
            intValMult = a.intValMult * b.intValMult,
            needs = a.needs
        };
    }

    #endregion
}
