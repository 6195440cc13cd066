// The user's purchases.
public class UserPaymentsStorageData : engine.data.UserLocalStorageData<UserPaymentsData>
{
    static UserPaymentsStorageData _instance;
    /// <summary>
    /// Created on the first read of Get; later reads return that same instance.
    /// </summary>
    public static UserPaymentsStorageData Get { get { return _instance ?? (_instance = new UserPaymentsStorageData()); } }
}
