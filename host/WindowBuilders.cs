// Doing Unity's part for the menu window: its gold row "GemsContainer" lays out the currency button
// and the gold label side by side (ObjectHorizontalPositioner, over the children's widgets).
using UnityEngine;

public static class WindowBuilders
{
    public static void Register()
    {
        EngineHost.RegisterPrefab("UI/Windows/MenuWindow", () =>
        {
            var menu = EngineHost.Blank("MenuWindow").GetComponent<MenuWindow>();
            menu.GemsContainer.AddComponent<ObjectHorizontalPositioner>();
            menu.GemButton.AddComponent<UISprite>();
            menu.GemButton.transform.SetParent(menu.GemsContainer.transform);
            menu.GemsText.transform.SetParent(menu.GemsContainer.transform);
            return menu.gameObject;
        });
    }
}
