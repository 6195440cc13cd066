using UnityEngine;
using engine.unity;

/// <summary>
/// Switches the game's screens and loads their UI prefabs under one UI root, which is kept across
/// scenes together with the windows on it.
/// </summary>
public class ScreenController
{
    const string PrefabFolder = "UI/";

    static ScreenController _instance = null;

    BaseGameScreen _activeScreen;
    GameObject _uiRoot;

    public static ScreenController Get
    {
        get { return _instance ?? (_instance = new ScreenController()); }
    }

    /// <summary>
    /// Drops the active screen and the UI root, so the game starts again from a clean UI.
    /// </summary>
    public static void Reset()
    {
        if (_instance == null)
        {
            return;
        }
        _instance.HideActiveScreen();
        if (_instance._uiRoot != null)
        {
            Object.Destroy(_instance._uiRoot);
        }
        _instance = null;
    }

    public GameObject UiRoot
    {
        get
        {
            if (_uiRoot == null)
            {
                _uiRoot = new GameObject("UIRoot");
                _uiRoot.AddComponent<UIRoot>().manualHeight = 1920;
                _uiRoot.AddComponent<UICamera>();
                Object.DontDestroyOnLoad(_uiRoot);
            }
            return _uiRoot;
        }
    }

    public float AspectRatio
    {
        get { return (float)Screen.width / Screen.height; }
    }

    /// <summary>
    /// Instantiates the UI prefab under the UI root. Headless there is one UI camera, so the
    /// overlay flag changes nothing.
    /// </summary>
    public GameObject LoadUI(string name, bool isUseOverlayRootCamera = false)
    {
        return NGUITools.AddChild(UiRoot, Resources.Load<GameObject>(PrefabFolder + name));
    }

    public void ShowScreen(BaseGameScreen screen)
    {
        HideActiveScreen();
        _activeScreen = screen;
        screen.IsActive = true;
        screen.Init();
    }

    public void HideActiveScreen()
    {
        if (_activeScreen == null)
        {
            return;
        }
        BaseGameScreen screen = _activeScreen;
        _activeScreen = null;
        screen.IsActive = false;
        screen.Release();
    }
}
