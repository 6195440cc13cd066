// Localized texts by key.
public class LocalizationStorageData : engine.data.StorageData<string, LocalizationData>
{
    static LocalizationStorageData _instance;
    /// <summary>
    /// Lazily builds the single shared store on first use, then keeps returning it.
    /// </summary>
    public static LocalizationStorageData Get { get { return _instance ?? (_instance = new LocalizationStorageData()); } }
}
