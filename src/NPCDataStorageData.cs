// Fight bots by id.
public class NPCDataStorageData : engine.data.StorageData<int, NPCData>
{
    static NPCDataStorageData _instance;
    /// <summary>
    /// Creates the shared store on first access and reuses it after that.
    /// </summary>
    public static NPCDataStorageData Get { get { return _instance ?? (_instance = new NPCDataStorageData()); } }
}
