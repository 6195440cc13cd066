/*
 * Lazily created singleton screen for the gold bar mini-game. Show stores the parameters only when
 * the screen is inactive, then asks the screen controller to display it. Init loads the UIGoldBar
 * view and passes those parameters through OnShow, and Release tears the view down.
 */
using System;
using UnityEngine;
using engine.unity;
using engine.unity.ControllerBase;
using engine.controllers;
using ExitGames.Client.Photon;

[ScreenParams(BaseGameScreenType.GOLD_BAR)]
public class GameGoldBarScreen : BaseGameScreen
{
    private static GameGoldBarScreen _instance;

    public static GameGoldBarScreen Get
    {
        get { return _instance ?? (_instance = new GameGoldBarScreen()); }
    }

    private GameObject _goldBarUI;
    private UIGoldBarParameters _prms;

    public void Show(UIGoldBarParameters prms)
    {
        if(IsActive)
            return;

        _prms = prms;
        ScreenController.Get.ShowScreen(_instance);
    }

    public override void Init()
    {
        base.Init();
        ShowUIGoldBar();
    }

    public override void Release()
    {
        DestroyUIGoldBar();
    }

    void ShowUIGoldBar()
    {
         _goldBarUI = ScreenController.Get.LoadUI("UIGoldBar", true);
        UIGoldBar view = _goldBarUI.GetComponent<UIGoldBar>();
        view.OnShow(_prms);
    }
    
    void DestroyUIGoldBar()
    {
        // OnHide runs before Destroy so the view clears its static instance and catch field while
        // it still exists.
        UIGoldBar view = _goldBarUI.GetComponent<UIGoldBar>();
        view.OnHide();
        UnityEngine.Object.Destroy(_goldBarUI);
    }
}
