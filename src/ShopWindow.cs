using engine.unity;

/// <summary>
/// Shop, opened from the map, the menu and over the inventory.
/// </summary>
public class ShopWindow : BaseGameWindow
{
    static ShopWindow _instance = null;

    public static void Show()
    {
        // Ignored while a window exists, shown or waiting in the queue; OnHide clears it.
        if (_instance != null)
        {
            return;
        }

        _instance = Load("ShopWindow") as ShopWindow;
        _instance.Params.needFader = true;
        _instance.Params.allowTouchOutside = true;
        _instance.Params.queueType = WindowQueue.Type.Top;
        _instance.InternalShow(null);
    }

    public void OnAdsButtonClick()
    {
        AdsController.Get.ShowAd(engine.integrations.IntegrationEventAdPlace.SHOP);
    }

    public override void OnHide()
    {
        _instance = null;

        base.OnHide();
    }
}
