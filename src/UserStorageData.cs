// The user's profile (one row, id 1).
public class UserStorageData : engine.data.UserLocalStorageData<UserData>
{
    static UserStorageData _instance;
    public static UserStorageData Get { get { return _instance ?? (_instance = new UserStorageData()); } }
}
