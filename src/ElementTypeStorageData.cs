// Creature elements by id.
public class ElementTypeStorageData : engine.data.StorageData<int, ElementTypeData>
{
    static ElementTypeStorageData _instance;
    /// <summary>
    /// The instance is built lazily on the first access and reused afterwards.
    /// </summary>
    public static ElementTypeStorageData Get { get { return _instance ?? (_instance = new ElementTypeStorageData()); } }
}
