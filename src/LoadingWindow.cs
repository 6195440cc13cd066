/*
 * Shows a loading window whose message label and progress bar are switched on by its show
 * parameters. While shown it subscribes to loading-progress events, which set a target percentage
 * and message, and each LateUpdate eases the bar toward that target. Calling Show again on an open
 * window replaces the parameters and resets progress instead of loading a second window.
 */
using engine.core;
using engine.events;
using UnityEngine;
using engine.unity;

/// <summary>
/// Two flags: show the message label and show the progress bar.
/// </summary>
public class LoadingShowParametre : WindowShowParameters
{
    public bool IsShowLoadingMsg;
    public bool IsShowProgress;

    public LoadingShowParametre(bool _showMsg, bool _showProgress)
    {
        IsShowLoadingMsg = _showMsg;
        IsShowProgress = _showProgress;
    }
}

[GameWindowParams(BaseGameWindowType.LoadingWindow)]
public class LoadingWindow : BaseGameWindow
{
    public UIProgressBar progressBar;
    public UILabel lbMsg;

    private LoadingShowParametre _ShowParam;
    private float _needProgress;

    /*---------------------*/

    static LoadingWindow _instance = null;

    public static LoadingWindow Get
    {
        get
        {
            return _instance;
        }
    }

    public static bool IsShowWindow
    {
        get
        {
            return _instance != null && _instance.IsShow;
        }
    }


    /// <summary>
    /// Exposes the bar's 0..1 value as 0..100; with no bar the getter returns 0 and the setter does
    /// nothing.
    /// </summary>
    private float ProgressVal
    {
        get
        {
            return progressBar != null ? progressBar.value * 100 : 0f;
        }
        set
        {
            if (progressBar != null)
                progressBar.value = value / 100f;
        }
    }       

    private void LateUpdate()
    {
        if (_ShowParam != null && _ShowParam.IsShowProgress)
        {
            // Moves toward the target by a deltaTime fraction of the gap each frame, five times
            // faster when the target is exactly 100. At 60 fps from 0 this gives about 0.8 toward
            // 50, or about 8.3 toward 100.
            ProgressVal = Mathf.Lerp(ProgressVal, _needProgress, Time.deltaTime * ((_needProgress.Equals(100f) ? 5 : 1)));
        }
    }

    /*---------------------*/

    public static void Show(LoadingShowParametre _parametre = null)
    {
        // Loads the window on the top queue if none exists; otherwise it reuses the open one. Both
        // paths substitute both-flags-false parameters for null.
        if (Get == null)
        {
            LoadingWindow wnd = BaseWindow.Load("LoadingWindow") as LoadingWindow;
            wnd.Params.needFader = true;
            wnd.Params.allowTouchOutside = false;
            wnd.Params.queueType = WindowQueue.Type.Top;
            wnd.InternalShow(_parametre ?? new LoadingShowParametre(false, false));
        }
        else
        {
            Get._ShowParam = _parametre ?? new LoadingShowParametre(false, false);
            Get.OnUpdateShowParametres();
        }
       
    }

    public static void HideWindow()
    {
        if (IsShowWindow)
        {
            Get.Hide();
        }
    }

    #region Base Window implementation
    public override void OnShow()
    {
        DependSceneEvent<LoadingProgressEvent, LoadingProgressEventArgs>.GlobalSubscribe(OnUpdateLoadingState);
        _instance = this;
        _ShowParam = (LoadingShowParametre) this.ShowParams;
        OnUpdateShowParametres();
        base.OnShow();
    }

    public override void OnHide()
    {
        base.OnHide();
        _ShowParam = null;
        DependSceneEvent<LoadingProgressEvent, LoadingProgressEventArgs>.GlobalUnsubscribe(OnUpdateLoadingState);
        _instance = null;
    }
    #endregion

    /// <summary>
    /// Resets the target and the bar to 0 and shows the label and bar according to the current
    /// flags.
    /// </summary>
    private void OnUpdateShowParametres()
    {
        _needProgress = 0f;
        ProgressVal = 0f;
        if (lbMsg != null)
        {
            lbMsg.gameObject.SetActive(_ShowParam.IsShowLoadingMsg);
        }
        if (progressBar != null)
        {
            progressBar.gameObject.SetActive(_ShowParam.IsShowProgress);
        }
    }

    /// <summary>
    /// Only the target is set here; LateUpdate animates the bar.
    /// </summary>
    private void OnUpdateLoadingState(LoadingProgressEventArgs _parametre)
    {
        _needProgress = _parametre.progress;
        if (lbMsg != null)
        {
            lbMsg.text = _parametre.message;
        }           
    }    
}
