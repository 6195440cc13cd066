// The user's items.
public class UserArtikulStorageData : engine.data.UserLocalStorageData<UserArtikul>
{
    static UserArtikulStorageData _instance;
    /// <summary>
    /// Lazily creates the one shared store and returns it on every later read.
    /// </summary>
    public static UserArtikulStorageData Get { get { return _instance ?? (_instance = new UserArtikulStorageData()); } }
}
