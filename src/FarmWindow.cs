/*
 * A single-instance window with two actions. The catch button just closes it, and the ads button
 * asks AdsController to show an ad at the common placement while leaving the window open. The
 * static instance is set in OnShow and cleared in OnHide, and Show is ignored while it is set.
 */
using engine.unity;
using TMPro;
using UnityEngine;

/// <summary>
/// смотреть рекламу
/// </summary>
[GameWindowParams((BaseGameWindowType.FarmWindow))]
public class FarmWindow : BaseGameWindow
{
    private static FarmWindow _instance = null;

    public static FarmWindow Get
    {
        get { return _instance; }
    }

    public static bool IsShowWindow
    {
        get { return _instance != null && _instance.IsShow; }
    }

    public static void Show()
    {
        if (_instance != null)
        {
            return;
        }

        FarmWindow window = Load("FarmWindow") as FarmWindow;

        window.Params.needFader = true;
        window.Params.allowTouchOutside = false;
        window.Params.queueType = WindowQueue.Type.New;

        window.InternalShow(null);
    }

    public static void HideWindow()
    {
        if (!IsShowWindow)
        {
            return;
        }

        _instance.Hide();
    }

    public override void OnShow()
    {
        base.OnShow();

        _instance = this;
    }

    public override void OnHide()
    {
        _instance = null;

        base.OnHide();
    }

    public void OnCatchButtonClick()
    {
        Hide();
    }

    public void OnAdsButtonClick()
    {
        // The window is not hidden here, so it stays open after the ad request.
        AdsController.Get.ShowAd(engine.integrations.IntegrationEventAdPlace.COMMON);
    }
}
