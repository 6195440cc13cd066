// Doing Unity's part for the bank: the window's block lays its items out in three columns (the
// code's row count assumes three), and the store products that the project's billing settings
// list, with the prices that the store gives.
using UnityEngine;

public static class BankBuilders
{
    public static void Register()
    {
        foreach (var product in new[] { new[] { "gems_100", "0.99" }, new[] { "gems_550", "4.99" }, new[] { "gems_1200", "9.99" } })
            if (!UM_InAppPurchaseManager.InAppProducts.Exists(p => p.id == product[0]))
                UM_InAppPurchaseManager.InAppProducts.Add(new UM_InAppProduct { id = product[0], DisplayName = product[0],
                    LocalizedPrice = "$" + product[1], ActualPrice = product[1], CurrencyCode = "USD" });

        EngineHost.RegisterPrefab("UI/Windows/BankWindow", () =>
        {
            var window = EngineHost.Blank("BankWindow").GetComponent<BankWindow>();
            window.blockTemplate.blockTable.columns = 3;
            window.blockTemplate.blockTable.padding = new Vector2(10f, 10f);
            return window.gameObject;
        });
    }
}
