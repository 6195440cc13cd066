// Stand-in for WP8 native (Stan's Assets WP8 Native): WP8InAppPurchasesManager. There is no Windows
// Phone store here, so it knows no products.
using System.Collections.Generic;

public class WP8InAppPurchasesManager
{
    public static WP8InAppPurchasesManager Instance { get; } = new WP8InAppPurchasesManager();

    public List<WP8ProductTemplate> Products { get; } = new List<WP8ProductTemplate>();
}
