// Game balance values by name.
public class SettingsStorageData : engine.data.StorageData<string, SettingsData>
{
    static SettingsStorageData _instance;
    public static SettingsStorageData Get { get { return _instance ?? (_instance = new SettingsStorageData()); } }
}
