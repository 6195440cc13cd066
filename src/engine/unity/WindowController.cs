using System;
using System.Collections.Generic;
using engine.events;

namespace engine.unity
{
    /// <summary>
    /// Shows and hides the windows. A window shows at once over the shown ones, except that a New
    /// window waits while a modal window is shown, in request order. While a shown window needs a fader,
    /// FaderWindow is shown too (it is no window of the stack itself). SHOW_FIRST_WINDOW is
    /// dispatched when a window shows with none shown, HIDE_LAST_WINDOW when the last one hides.
    /// </summary>
    public class WindowController : BaseEvent
    {
        public enum EventType
        {
            SHOW_FIRST_WINDOW,
            HIDE_LAST_WINDOW,
        }

        /// <summary>
        /// Game states a window can wait for (MessageWindowParams.openByEvent).
        /// </summary>
        public enum GameEvent
        {
            UNUSED,
            IN_MAP,
            IN_FIGHT,
        }

        static WindowController _instance = null;

        // Shown windows, the top one last.
        readonly List<BaseWindow> _shown = new List<BaseWindow>();
        readonly List<BaseWindow> _waiting = new List<BaseWindow>();
        readonly List<KeyValuePair<GameEvent, Action>> _waitingForEvent = new List<KeyValuePair<GameEvent, Action>>();
        GameEvent _gameEvent = GameEvent.UNUSED;

        public static WindowController Get
        {
            get { return _instance ?? (_instance = new WindowController()); }
        }

        public BaseWindow ActiveWindow
        {
            get
            {
                Prune();
                return _shown.Count > 0 ? _shown[_shown.Count - 1] : null;
            }
        }

        /// <summary>
        /// The game has reached the given state: windows waiting for it open now.
        /// </summary>
        public void DispatchEvent(GameEvent gameEvent)
        {
            _gameEvent = gameEvent;
            foreach (var pair in _waitingForEvent.FindAll(p => p.Key == gameEvent))
            {
                _waitingForEvent.Remove(pair);
                pair.Value();
            }
        }

        public void ForceHideAllWindow()
        {
            _waitingForEvent.Clear();
            foreach (BaseWindow window in _waiting)
            {
                if (window != null)
                {
                    UnityEngine.Object.Destroy(window.gameObject);
                }
            }
            _waiting.Clear();
            for (BaseWindow window = ActiveWindow; window != null; window = ActiveWindow)
            {
                window.Hide();
            }
        }

        /// <summary>
        /// Runs show at once when gameEvent is UNUSED or the current state, else when it is
        /// dispatched.
        /// </summary>
        internal void ShowOnGameEvent(GameEvent gameEvent, Action show)
        {
            if (gameEvent == GameEvent.UNUSED || gameEvent == _gameEvent)
            {
                show();
            }
            else
            {
                _waitingForEvent.Add(new KeyValuePair<GameEvent, Action>(gameEvent, show));
            }
        }

        internal void Show(BaseWindow window)
        {
            if (window is FaderWindow)
            {
                SetShown(window, true);
                return;
            }
            Prune();
            if (window.Params.queueType == WindowQueue.Type.New && !window.Params.isModal && _shown.Exists(w => w.Params.isModal))
            {
                window.gameObject.SetActive(false);
                _waiting.Add(window);
                return;
            }
            Open(window);
        }

        internal void Hide(BaseWindow window)
        {
            if (_waiting.Remove(window))
            {
                UnityEngine.Object.Destroy(window.gameObject);
                return;
            }
            if (!window.IsShow)
            {
                return;
            }
            _shown.Remove(window);
            SetShown(window, false);
            UnityEngine.Object.Destroy(window.gameObject);
            if (window is FaderWindow)
            {
                return;
            }
            UpdateFader();
            Prune();
            if (_shown.Count == 0)
            {
                Dispatch(EventType.HIDE_LAST_WINDOW);
            }
            while (_waiting.Count > 0 && !_shown.Exists(w => w.Params.isModal))
            {
                BaseWindow next = _waiting[0];
                _waiting.RemoveAt(0);
                Open(next);
            }
        }

        // OnShow comes last, so a window may hide itself or open others from it.
        void Open(BaseWindow window)
        {
            bool first = _shown.Count == 0;
            _shown.Add(window);
            window.gameObject.SetActive(true);
            if (first)
            {
                Dispatch(EventType.SHOW_FIRST_WINDOW);
            }
            UpdateFader();
            SetShown(window, true);
        }

        static void SetShown(BaseWindow window, bool show)
        {
            window.IsShow = show;
            if (show)
            {
                window.OnShow();
            }
            else
            {
                window.OnHide();
            }
        }

        void UpdateFader()
        {
            if (_shown.Exists(window => window.Params.needFader))
            {
                FaderWindow.Show();
            }
            else
            {
                FaderWindow.HideWindow();
            }
        }

        // Forgets windows destroyed from outside (a dropped scene, a reset).
        void Prune()
        {
            _shown.RemoveAll(window => window == null);
            _waiting.RemoveAll(window => window == null);
        }
    }
}
