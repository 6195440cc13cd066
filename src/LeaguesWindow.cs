/*
 * Opens and closes a single leagues window through static helpers. It loads with a fader, ignores
 * outside touches and joins the queue as a new entry.
 */
using engine.unity;
using UnityEngine;

/*---------------------*/

[GameWindowParams(BaseGameWindowType.LeaguesWindow)]
public class LeaguesWindow : BaseGameWindow
{
    /// <summary>
    /// Assigned in OnShow and cleared in OnHide; Show returns early while it is set.
    /// </summary>
    private static LeaguesWindow _instance = null;

    public static LeaguesWindow Get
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
            // Requires both a live instance and the base window's IsShow flag.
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

        LeaguesWindow wnd = engine.unity.BaseWindow.Load("LeaguesWindow") as LeaguesWindow;
        wnd.Params.needFader = true;
        wnd.Params.allowTouchOutside = false;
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

    #endregion

}
