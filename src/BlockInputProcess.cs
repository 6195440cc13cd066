/*
 * Keeps the shared isInputBlockProcess flag in step with open windows and visible enemy portals.
 * Init clears the flag and subscribes to four events: first window shown, last window hidden,
 * portal appeared and portal disappeared. Each handler updates its own state and then rewrites the
 * flag. MovingOnMapProcess reads this flag to skip camera input and map position reports.
 */
using UnityEngine;
using ActionStreetMap.Core;
using engine.integrations;
using engine.unity;

public sealed class BlockInputProcess : BaseProcess
{
    bool _isWindowShown;
    bool _isPortalShown;

    public override void Init(ProcessSharedData data)
    {
        base.Init(data);

        // Starts unblocked, because both windows and portals are assumed hidden when the process
        // is set up.
        _data.isInputBlockProcess = false;

        WindowController.Get.Subscribe(OnShowFirstWindow, WindowController.EventType.SHOW_FIRST_WINDOW);
        WindowController.Get.Subscribe(OnHideLastWindow, WindowController.EventType.HIDE_LAST_WINDOW);

        MapUnitsController.Get.Subscribe(MapUnitsController.EventType.ENEMY_PORTAL_APPEAR, OnAppearEnemyPortal);
        MapUnitsController.Get.Subscribe(MapUnitsController.EventType.ENEMY_PORTAL_DISAPPEAR, OnDisappearEnemyPortal);
    }



    public override void Update()
    {
    }

    void OnShowFirstWindow()
    {
        _isWindowShown = true;
        _data.isInputBlockProcess = true;
    }

    void OnHideLastWindow()
    {
        _isWindowShown = false;
        _data.isInputBlockProcess = _isPortalShown;
    }


    /// <summary>
    /// Window and portal events share one flag, so each keeps it set while the other is still shown.
    /// </summary>
    void OnAppearEnemyPortal(MapUnitsController.MapUnitsEventArgs args)
    {
        _isPortalShown = true;
        _data.isInputBlockProcess = true;
    }

    void OnDisappearEnemyPortal(MapUnitsController.MapUnitsEventArgs args)
    {
        _isPortalShown = false;
        _data.isInputBlockProcess = _isWindowShown;
    }
}
