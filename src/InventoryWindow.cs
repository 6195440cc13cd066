/*
 * Opens and closes a single inventory window through static helpers and opens the shop from its
 * shop button. It loads with a fader, closes on an outside touch and joins the queue as a new
 * entry.
 */
using engine.unity;
using UnityEngine;

/*---------------------*/

[GameWindowParams(BaseGameWindowType.InventoryWindow)]
public class InventoryWindow : BaseGameWindow
{
    /// <summary>
    /// Assigned in OnShow and cleared in OnHide; Show returns early while it is set.
    /// </summary>
    private static InventoryWindow _instance = null;

    public static InventoryWindow Get
    {
        get
        {
            return _instance;
        }
    }

    /*---------------------*/

    public static bool IsShowWindow
    {
        get
        {
            return _instance != null && _instance.IsShow;
        }
    }

    /*---------------------*/

    public static void Show()
    {
        if (_instance != null)
        {
            return;
        }

        InventoryWindow wnd = engine.unity.BaseWindow.Load("InventoryWindow") as InventoryWindow;
        wnd.Params.needFader = true;
        wnd.Params.allowTouchOutside = true;
        wnd.Params.queueType = engine.unity.WindowQueue.Type.New;
        wnd.InternalShow(null);
    }

    /*---------------------*/

    public static void HideWindow()
    {
        if (!IsShowWindow)
        {
            return;
        }

        _instance.Hide();
    }

    /*---------------------*/

    #region Base Window implementation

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

    /*---------------------*/

    public void OnShopButtonClick()
    {
        // Opens the shop over the inventory without hiding it.
        ShopWindow.Show();
    }

    #endregion

}
