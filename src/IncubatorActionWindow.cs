/*
 * Opens and closes a single incubator action window through static helpers; it loads with a fader,
 * closes on an outside touch and joins the window queue as a new entry.
 */
using engine.unity;
using UnityEngine;

/*---------------------*/

[GameWindowParams(BaseGameWindowType.IncubatorQuestWindow)]
public class IncubatorActionWindow : BaseGameWindow
{
    /// <summary>
    /// Set in OnShow and cleared in OnHide, so Get is null between load and the show callback; Show
    /// refuses to load again while it is set.
    /// </summary>
    private static IncubatorActionWindow _instance = null;

    public static IncubatorActionWindow Get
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

        IncubatorActionWindow wnd = engine.unity.BaseWindow.Load("IncubatorActionWindow") as IncubatorActionWindow;
        wnd.Params.needFader = true;
        wnd.Params.allowTouchOutside = true;
        wnd.Params.queueType = engine.unity.WindowQueue.Type.New;
        wnd.InternalShow(null);
    }

    /*---------------------*/

    public static void HideWindow()
    {
        // Does nothing unless the window exists and is shown.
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
