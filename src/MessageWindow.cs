using System;
using System.Collections.Generic;
using UnityEngine;
using engine.unity;

/// <summary>
/// Message or confirmation over every other window: title, text, an OK button and, for
/// CONFIRM_TYPE, a cancel button; each runs its MessageWindowParams callback after closing the
/// window. OnCancelBtn is also the window's close action. A message opened by a game event waits
/// until the game reaches it.
/// </summary>
public class MessageWindow : BaseGameWindow
{
    public UILabel titleLabel;
    public UILabel messageLabel;
    public UILabel okLabel;
    public UILabel cancelLabel;
    public GameObject cancelButton;

    static readonly List<MessageWindow> _shown = new List<MessageWindow>();

    public static bool IsShowWindow
    {
        get
        {
            _shown.RemoveAll(wnd => wnd == null);
            return _shown.Count > 0;
        }
    }

    public static void Show(MessageWindowParams prms)
    {
        WindowController.Get.ShowOnGameEvent(prms.openByEvent, () =>
        {
            MessageWindow wnd = Load("MessageWindow") as MessageWindow;
            wnd.Params.needFader = true;
            wnd.Params.allowTouchOutside = false;
            wnd.Params.queueType = WindowQueue.Type.Top;
            wnd.InternalShow(prms);
        });
    }

    #region Base Window implementation

    public override void OnShow()
    {
        base.OnShow();

        _shown.Add(this);

        MessageWindowParams prms = (MessageWindowParams)ShowParams;
        titleLabel.text = prms.titleText;
        messageLabel.text = prms.messageText;
        okLabel.text = prms.okBtnText;
        cancelLabel.text = prms.cancelBtnText;
        cancelButton.SetActive(prms.wndType == MessageWindowParams.MessageWndType.CONFIRM_TYPE);
    }

    public override void OnHide()
    {
        _shown.Remove(this);

        base.OnHide();
    }

    #endregion

    public void OnOkBtn()
    {
        Close(((MessageWindowParams)ShowParams).okBtnCallback);
    }

    public void OnCancelBtn()
    {
        Close(((MessageWindowParams)ShowParams).cancelButtonCallback);
    }

    void Close(Action callback)
    {
        if (!IsShow)
        {
            return;
        }

        Hide();
        if (callback != null)
        {
            callback();
        }
    }
}
