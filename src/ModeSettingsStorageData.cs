// Fight mode limits by id.
public class ModeSettingsStorageData : engine.data.StorageData<int, ModeSettingsData>
{
    static ModeSettingsStorageData _instance;
    /// <summary>
    /// The first read of Get creates the store; every later read returns it.
    /// </summary>
    public static ModeSettingsStorageData Get { get { return _instance ?? (_instance = new ModeSettingsStorageData()); } }
}
