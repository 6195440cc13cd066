namespace engine.data
{
    /// <summary>
    /// What StorageController needs of every storage: InitData(object) takes a static table,
    /// InitData() loads a user table (or leaves a static one empty).
    /// </summary>
    public interface IStorageData
    {
        void Clear();
        void InitData();
        void InitData(object data);
    }
}
