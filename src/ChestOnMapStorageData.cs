// Chests that spawn in a fight, by id.
public class ChestOnMapStorageData : engine.data.StorageData<int, ChestOnMapData>
{
    static ChestOnMapStorageData _instance;
    public static ChestOnMapStorageData Get { get { return _instance ?? (_instance = new ChestOnMapStorageData()); } }
}
