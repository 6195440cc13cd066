// Fight maps by id.
public class MapStorageData : engine.data.StorageData<int, MapData>
{
    static MapStorageData _instance;
    /// <summary>
    /// Built on first access and then shared by every later caller.
    /// </summary>
    public static MapStorageData Get { get { return _instance ?? (_instance = new MapStorageData()); } }
}
