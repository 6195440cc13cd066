/*
 * Opens and closes a single incubator window through static helpers and opens the incubator action
 * window from its action button. It loads with a fader as a new queue entry.
 */
using engine.unity;
using UnityEngine;

/*---------------------*/

[GameWindowParams(BaseGameWindowType.IncubatorWindow)]
public class IncubatorWindow : BaseGameWindow
{
    /// <summary>
    /// Assigned in OnShow and cleared in OnHide; Show returns early while it is set.
    /// </summary>
    private static IncubatorWindow _instance = null;

    public static IncubatorWindow Get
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

        IncubatorWindow wnd = engine.unity.BaseWindow.Load("IncubatorWindow") as IncubatorWindow;
        wnd.Params.needFader = true;
        // Touching outside does not close this window, unlike the action window it opens.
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

    /*---------------------*/

    public void OnActionButtonClick()
    {
        // Opens the action window over this one without hiding it.
        IncubatorActionWindow.Show();
    }

    #endregion

}
