// Fight map rewards by id.
public class MapRewardStorageData : engine.data.StorageData<int, MapRewardData>
{
    static MapRewardStorageData _instance;
    public static MapRewardStorageData Get { get { return _instance ?? (_instance = new MapRewardStorageData()); } }
}
