// Bonuses (reward tables) by id.
public class BonusStorageData : engine.data.StorageData<int, BonusData>
{
    static BonusStorageData _instance;
    public static BonusStorageData Get { get { return _instance ?? (_instance = new BonusStorageData()); } }
}
