using UnityEngine;
using engine.unity;

/// <summary>
/// Screen where a creature is caught; its UI is UICatch.
/// </summary>
public class CatchScreen : BaseGameScreen
{
    private static CatchScreen _instance;

    public static CatchScreen Get
    {
        get { return _instance ?? (_instance = new CatchScreen()); }
    }

    private GameObject _catchUI;
    private UICatchParameters _prms;

    /// <summary>
    /// While already active the call is ignored, including the new parameters.
    /// </summary>
    public void Show(UICatchParameters showParams)
    {
        if(IsActive)
            return;

        _prms = showParams;
        ScreenController.Get.ShowScreen(_instance);
    }

    public override void Init()
    {
        base.Init();
        _catchUI = ScreenController.Get.LoadUI("UICatch", true);
        _catchUI.GetComponent<UICatch>().OnShow(_prms);
    }

    public override void Release()
    {
        // OnHide runs before destroying so the view drops its static instance and catch field.
        _catchUI.GetComponent<UICatch>().OnHide();
        Object.Destroy(_catchUI);
    }
}
