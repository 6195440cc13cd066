// Fight map scenes by id.
public class MapSettingsStorageData : engine.data.StorageData<int, MapSettingsData>
{
    /// <summary>
    /// Shared instance, null until Get is first read.
    /// </summary>
    static MapSettingsStorageData _instance;
    /// <summary>
    /// Creates the store on the first read; every later read returns that same object.
    /// </summary>
    public static MapSettingsStorageData Get { get { return _instance ?? (_instance = new MapSettingsStorageData()); } }
}
