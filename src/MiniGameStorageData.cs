// Gold bar mini-games by id.
public class MiniGameStorageData : engine.data.StorageData<int, MiniGameData>
{
    static MiniGameStorageData _instance;
    public static MiniGameStorageData Get { get { return _instance ?? (_instance = new MiniGameStorageData()); } }
}
