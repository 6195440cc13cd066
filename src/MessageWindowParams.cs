/*
 * Holds what a message window displays and does: title, message, icon, OK and cancel labels and
 * callbacks, a message-only or confirm type, an OK shortcut key and the game event that opened it.
 */
using UnityEngine;
using engine.unity;
using System;

public class MessageWindowParams : WindowShowParameters
{
    public enum MessageWndType
    {
        MESSAGE_ONLY_TYPE,
        CONFIRM_TYPE
    }

    public string titleText;
    public string messageText;
    public string icon;
    public Action okBtnCallback;
    public string okBtnText;
    public Action cancelButtonCallback;
    public string cancelBtnText;
    public MessageWndType wndType;
    public KeyCode okShortcut;
    public WindowController.GameEvent openByEvent;

    /// <summary>
    /// Only the message is required; the defaults are an empty title and icon, OK and CANCEL
    /// labels, no callbacks, the message-only type, no shortcut and the UNUSED event.
    /// </summary>
    public MessageWindowParams(
        string message, 
        string titleText = "", 
        string icon = "", 
        Action okButtonCallback = null, 
        string okButtonText = "OK", 
        Action cancelButtonCallback = null, 
        string cancelButtonText = "CANCEL", 
        MessageWndType wndType = MessageWndType.MESSAGE_ONLY_TYPE, 
        KeyCode okShortcut = KeyCode.None, 
        WindowController.GameEvent openByEvent = WindowController.GameEvent.UNUSED) 
    {
        this.titleText = titleText;
        this.messageText = message;
        this.icon = icon;
        this.okBtnCallback = okButtonCallback;
        this.okBtnText = okButtonText;
        this.cancelButtonCallback = cancelButtonCallback;
        this.cancelBtnText = cancelButtonText;
        this.wndType = wndType;
        this.okShortcut = okShortcut;
        this.openByEvent = openByEvent;
    }
}
