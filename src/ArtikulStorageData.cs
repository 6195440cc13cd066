// Static items by id.
public class ArtikulStorageData : engine.data.StorageData<int, ArtikulData>
{
    static ArtikulStorageData _instance;
    /// <summary>
    /// Creates the one shared instance on first read and returns that same instance on every later
    /// read.
    /// </summary>
    public static ArtikulStorageData Get { get { return _instance ?? (_instance = new ArtikulStorageData()); } }
}
