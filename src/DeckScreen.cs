using UnityEngine;
using engine.unity;

/// <summary>
/// Screen of the player's creature deck, opened from the menu; its UI is the "UIDeck" prefab.
/// </summary>
public class DeckScreen : BaseGameScreen
{
    private static DeckScreen _instance;

    public static DeckScreen Get
    {
        get { return _instance ?? (_instance = new DeckScreen()); }
    }

    private GameObject _deckUI;

    public void Show()
    {
        if(IsActive)
            return;

        ScreenController.Get.ShowScreen(_instance);
    }

    public override void Init()
    {
        base.Init();
        _deckUI = ScreenController.Get.LoadUI("UIDeck", true);

        if (!UserController.Get.CurrentUser.stats.firstDeckShow)
            UserController.Get.FirstDeckShow();
    }

    public override void Release()
    {
        Object.Destroy(_deckUI);
    }
}
