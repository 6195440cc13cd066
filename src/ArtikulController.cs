using System.Collections.Generic;
using engine.data;
using ProtoBuf;

/// <summary>
/// Lookups over the static item ('artikul') tables. Creatures, trainers, cubes and lures are
/// artikuls too: their tables are keyed by the artikul id.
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
        return First(CubeStorageData.Get);
    }

    /// <summary>
    /// The lure the player places; the game has one.
    /// </summary>
    public LureData GetLureData()
    {
        return First(LureStorageData.Get);
    }

    /// <summary>
    /// Null when the id is no creature.
    /// </summary>
    public PixelMonData GetPixelMonDataByArtikulId(int artikulId)
    {
        return PixelMonStorageData.Get.GetObjectByKey(artikulId);
    }

    public TrainerData GetTrainerDataByArtikulId(int artikulId)
    {
        return TrainerStorageData.Get.GetObjectByKey(artikulId);
    }

    public BonusOnMapData getBonusOnMapData(int bonusOnMapId)
    {
        return BonusOnMapStorageData.Get.GetObjectByKey(bonusOnMapId);
    }

    private static T First<T>(StorageData<int, T> storage) where T : class
    {
        foreach (T value in storage.Data.Values)
            return value;
        return null;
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
        ArtikulSkillsData row = ArtikulSkillsStorageData.Get.GetObjectByKey(artikulId);
        if (row != null)
            row.skills.TryGetValue(skillId, out skill);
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
            ArtikulSkillsData row = ArtikulSkillsStorageData.Get.GetObjectByKey(artikulId);
            if (row == null)
                continue;

            foreach (var pair in row.skills)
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

// The static tables ArtikulController reads; each file is named after its row type (ArtikulData,
// PixelMonData, ...), every key is an artikul id except for elements and bonuses on the map.
public class ArtikulStorageData : StorageData<int, ArtikulData> { public static ArtikulStorageData Get { get; } = new ArtikulStorageData(); }
public class PixelMonStorageData : StorageData<int, PixelMonData> { public static PixelMonStorageData Get { get; } = new PixelMonStorageData(); }
public class TrainerStorageData : StorageData<int, TrainerData> { public static TrainerStorageData Get { get; } = new TrainerStorageData(); }
public class CubeStorageData : StorageData<int, CubeData> { public static CubeStorageData Get { get; } = new CubeStorageData(); }
public class LureStorageData : StorageData<int, LureData> { public static LureStorageData Get { get; } = new LureStorageData(); }
public class ElementTypeStorageData : StorageData<int, ElementTypeData> { public static ElementTypeStorageData Get { get; } = new ElementTypeStorageData(); }
public class BonusOnMapStorageData : StorageData<int, BonusOnMapData> { public static BonusOnMapStorageData Get { get; } = new BonusOnMapStorageData(); }
public class ArtikulSkillsStorageData : StorageData<int, ArtikulSkillsData> { public static ArtikulSkillsStorageData Get { get; } = new ArtikulSkillsStorageData(); }

/// <summary>
/// The skills an artikul gives (the cube's sense and pickup distances, a weapon's bonuses...).
/// </summary>
[ProtoContract]
public class ArtikulSkillsData
{
    [ProtoMember(1)]
    public Dictionary<SkillId, SkillData> skills = new Dictionary<SkillId, SkillData>();
}
