using engine.unity;

/// <summary>
/// Settings, opened from the map, the menu and the fight UI; it shows over the menu.
/// </summary>
public class SettingsWindow : BaseGameWindow
{
    static SettingsWindow _instance = null;

    public static void Show()
    {
        // Ignored while a window exists, shown or waiting in the queue; OnHide clears it.
        if (_instance != null)
        {
            return;
        }

        _instance = Load("SettingsWindow") as SettingsWindow;
        _instance.Params.needFader = true;
        _instance.Params.allowTouchOutside = true;
        _instance.Params.queueType = WindowQueue.Type.Top;
        _instance.InternalShow(null);
    }

    /// <summary>
    /// Music and sound buttons: each turns its switch over in the profile.
    /// </summary>
    public void OnMusicBtn()
    {
        UserController.Get.SetMusicOn(!UserController.Get.CurrentUser.settings.musicOn);
    }

    public void OnSoundBtn()
    {
        UserController.Get.SetSoundOn(!UserController.Get.CurrentUser.settings.soundOn);
    }

    public override void OnHide()
    {
        _instance = null;

        base.OnHide();
    }
}
