namespace engine.data
{
    /// <summary>
    /// Wiring of a user storage, set by StorageController before InitData().
    /// </summary>
    public interface IUserLocalStorageData
    {
        string TableName { get; set; }
        SQLiteDBConnection SqlConnect { get; set; }
        IProtobufDataSerializer Serializer { get; set; }
    }
}
