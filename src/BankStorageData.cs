// Bank positions by store product id.
public class BankStorageData : engine.data.StorageData<string, BankData>
{
    static BankStorageData _instance;
    public static BankStorageData Get { get { return _instance ?? (_instance = new BankStorageData()); } }
}
