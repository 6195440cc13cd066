// Stand-in for Stan's Assets Ultimate Mobile billing (UM_*): UM_InAppProduct, a store product. Its
// prices are the store's; a product the host registers carries them, one the game asks for by id alone
// has none.
public class UM_InAppProduct
{
    public string id { get; set; }
    public string DisplayName { get; set; }
    public string LocalizedPrice { get; set; }
    public string ActualPrice { get; set; }
    public string CurrencyCode { get; set; }
}
