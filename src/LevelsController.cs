/*
 * Reads per-level records from LevelStorageData and gives the HP value stored for a level.
 */
using engine.data;
using engine.storages;

using engine.datamodel.LevelInfo;

using UnityEngine;

public sealed class LevelsController
{
    #region singleton
    private static LevelsController _instance = null;
    private LevelsController() { }

    public static LevelsController Get
    {
        get
        {
            return _instance ?? (_instance = new LevelsController());
        }
    }
    #endregion

    public LevelData GetLevelDataByLevel(int level)
    {
        // Looks up the single stored record that matches level through SearchUnique.
        return LevelStorageData.Get.SearchUnique<int>(0, level);
    }

    public float GetHPbyLevel(int level)
    {
        LevelData data = GetLevelDataByLevel(level);
        // A level with no record yields 0 HP rather than an error.
        return data != null ? data.HPonLevel : 0.0f;
    }
}
