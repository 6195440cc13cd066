/*
 * Lazily created singleton screen that starts or resumes a fight. Show stores the map id and asks
 * the screen controller to display this screen. Its Init sets the in-fight app state and event,
 * then either shows a loading window and creates a room for that map or resumes a fight already
 * running, and finally loads the fight UI. Release destroys that UI. If room creation fails, the
 * callback returns to the map screen and shows a message-only error window.
 */
using System;
using UnityEngine;
using engine.unity;
using engine.unity.ControllerBase;
using engine.controllers;
using ExitGames.Client.Photon;

[ScreenParams(BaseGameScreenType.FIGHT)]
public class FightScreen : BaseGameScreen
{
    private static FightScreen _instance;

    public static FightScreen Get
    {
        get { return _instance ?? (_instance = new FightScreen()); }
    }

    private GameObject _fightUI;
    int _mapID = 0;

    public void Show(int mapID = 0)
    {
        // The map id is stored before the active check, so a call on an active screen still
        // updates it but does not show the screen again.
        _mapID = mapID;

        if(IsActive)
            return;

        ScreenController.Get.ShowScreen(_instance);
    }

    public override void Init()
    {
        base.Init();
        InitFight();
    }

    public override void Release()
    {
        DestroyFightUI();
    }

    void ShowFightUI()
    {
         _fightUI = ScreenController.Get.LoadUI("UIFight", isUseOverlayRootCamera: true);
    }
    
    void DestroyFightUI()
    {
        UnityEngine.Object.Destroy(_fightUI);
    }

    void InitFight()
    {
        AppStateController.Get.SetState(AppStateController.States.IN_FIGHT);
        WindowController.Get.DispatchEvent(WindowController.GameEvent.IN_FIGHT);

        if(!FightController.Get.IsFightProcess)
        {
            LoadingWindow.Show();
            FightController.Get.CreateRoom( _mapID, InitPhotonFightError);
        }
        else
        {
            FightController.Get.ResumeFight();
        }


        ShowFightUI();
    }

    void InitPhotonFightError()
    {
        MapScreen.Get.Show();
        ShowWindowErrorConnect();
    }

    void ShowWindowErrorConnect()
    {
        MessageWindow.Show(new MessageWindowParams("Невозожно начать бой", string.Empty, string.Empty, null, "Ok", null, "CANCEL", MessageWindowParams.MessageWndType.MESSAGE_ONLY_TYPE, KeyCode.None, WindowController.GameEvent.IN_MAP));
    }
}
