// Mini-game instruments (picks) by artikul id.
public class InstrumentForGameStorageData : engine.data.StorageData<int, InstrumentForGameData>
{
    static InstrumentForGameStorageData _instance;
    public static InstrumentForGameStorageData Get { get { return _instance ?? (_instance = new InstrumentForGameStorageData()); } }
}
