/*
 * A bare window used only to show a fader. It has no content, and the static instance tracks
 * whether it is open so that Show and HideWindow act only once. Unlike the other windows here, it
 * queues as Top.
 */
using System;
using engine.unity;
using TMPro;
using UnityEngine;

[GameWindowParams((BaseGameWindowType.FaderWindow))]
public class FaderWindow : BaseGameWindow
{
    private static FaderWindow _instance = null;

    public static FaderWindow Get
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

        FaderWindow window = Load("FaderWindow") as FaderWindow;

        window.Params.needFader = true;
        window.Params.allowTouchOutside = false;
        window.Params.queueType = WindowQueue.Type.Top;

        window.InternalShow(null);
    }

    /// <summary>
    /// Does nothing unless the window is open and showing.
    /// </summary>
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
}
