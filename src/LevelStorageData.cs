// User levels by level.
public class LevelStorageData : engine.data.StorageData<int, LevelData>
{
    static LevelStorageData _instance;
    /// <summary>
    /// First access creates the shared instance; later accesses return it unchanged.
    /// </summary>
    public static LevelStorageData Get { get { return _instance ?? (_instance = new LevelStorageData()); } }
}
