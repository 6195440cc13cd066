using engine.unity;

/// <summary>
/// Player profile, opened from the map.
/// </summary>
public class ProfileWindow : BaseGameWindow
{
    static ProfileWindow _instance = null;

    public static void Show()
    {
        // Ignored while a window exists, shown or waiting in the queue; OnHide clears it.
        if (_instance != null)
        {
            return;
        }

        _instance = Load("ProfileWindow") as ProfileWindow;
        _instance.Params.needFader = true;
        _instance.Params.allowTouchOutside = true;
        _instance.Params.queueType = WindowQueue.Type.New;
        _instance.InternalShow(null);
    }

    public override void OnHide()
    {
        _instance = null;

        base.OnHide();
    }
}
