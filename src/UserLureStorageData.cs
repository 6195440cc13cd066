// The user's placed lures.
public class UserLureStorageData : engine.data.UserLocalStorageData<UserLureData>
{
    static UserLureStorageData _instance;
    /// <summary>
    /// First access builds the shared instance; every later access returns the same object.
    /// </summary>
    public static UserLureStorageData Get { get { return _instance ?? (_instance = new UserLureStorageData()); } }
}
