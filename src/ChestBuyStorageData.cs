// Chest spawn options by id.
public class ChestBuyStorageData : engine.data.StorageData<int, ChestSpawnData>
{
    static ChestBuyStorageData _instance;
    public static ChestBuyStorageData Get { get { return _instance ?? (_instance = new ChestBuyStorageData()); } }
}
