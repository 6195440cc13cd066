/*
 * Sets up the application at startup. Init builds the server info first, then configures the frame
 * rate, shared helpers, integrations, screens and sounds. Other code can call InitAppComponentFail
 * to set a flag that InitAppComponent checks at its end. When the flag is set, a localized error
 * window with reload actions replaces the move to the init-complete state and the init screen.
 * ReloadApp clears the flag, hides every window, dispatches a reload event and loads the Init
 * scene.
 */
using engine.controllers;
using engine.events;
using engine.integrations;
using engine.network;
using engine.operations;
using engine.system;
using engine.unity;
using Unity.Controllers;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

public sealed class AppController : BaseAppController
{
    private bool _initFail = false;

    public AppController() { }

    public static AppController Get
    {
        // The singleton lives in the base class's Instance; the `as` cast yields null if Instance
        // holds some other subclass.
        get { return (Instance ?? (Instance = new AppController())) as AppController; }
    }

    public override void Init()
    {
        InitNetwork();
        InitAppComponent();
    }

    public void InitNetwork()
    {
        // The server URL comes from the GAME_SERVER_URL environment variable and falls back to a
        // fixed address when that variable is unset.
        SrvInfo = new ServerInfo
        (
            System.Environment.GetEnvironmentVariable("GAME_SERVER_URL") ?? "http://game-server.example",
            "enter",
            "deploy",
            "APP_KEY_PLACEHOLDER"
        );
    }

    private void InitAppComponent()
    {
        // A vSyncCount of 0 turns off vertical sync, so targetFrameRate caps rendering at 30
        // frames per second.
        QualitySettings.vSyncCount = 0;
        Application.targetFrameRate = 30;      
        UnityThreadHelper.EnsureHelper();

        UpdateEventDispatcher.Get.РаботайБлядь();

        // SrvInfo must already be set by InitNetwork because its AppKey is read here; Init keeps
        // that order.
        SharedSettings.Get.Init(SrvInfo.AppKey);
        IntegrationsManager.Get.Init();

        ScreenController.Reset();

        SoundsController.Init();

        // The flag only has an effect if InitAppComponentFail was called before this point.
        if (_initFail)
        {
            MessageWindow.Show(new MessageWindowParams(LocalizationManager.GetTranslate("ui.init_error.text"), LocalizationManager.GetTranslate("ui.init_error.title"), string.Empty, ReloadApp, LocalizationManager.GetTranslate("ui.init_error.reload"), ReloadApp));
        }
        else
        {
            AppStateController.Get.SetState(AppStateController.States.APP_INIT_COMPLETE);
            InitScreen.Get.Show();
        }
    }

    public void InitAppComponentFail()
    {
        _initFail = true;
    }

    public override void ReloadApp()
    {
        // Clearing the flag lets the next initialization, after the Init scene loads, proceed
        // normally.
        _initFail = false;
        WindowController.Get.ForceHideAllWindow();
        DependSceneEvent<ReloadGameEvent>.GlobalDispatch();
        SceneManager.LoadScene("Init");
    }
}
