using engine.unity;

/// <summary>
/// Start of the search for a race, opened from the map. The search itself runs on the fight
/// screen behind the loading window, so this window closes as it starts it.
/// </summary>
public class SearchEnemyWindow : BaseGameWindow
{
    static SearchEnemyWindow _instance = null;

    public static void Show()
    {
        // Ignored while a window exists, shown or waiting in the queue; OnHide clears it.
        if (_instance != null)
        {
            return;
        }

        _instance = Load("SearchEnemyWindow") as SearchEnemyWindow;
        _instance.Params.needFader = true;
        _instance.Params.allowTouchOutside = false;
        _instance.Params.queueType = WindowQueue.Type.New;
        _instance.InternalShow(null);
    }

    public override void OnShow()
    {
        base.OnShow();

        Hide();
        FightScreen.Get.Show();
    }

    public override void OnHide()
    {
        _instance = null;

        base.OnHide();
    }
}
