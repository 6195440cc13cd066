/*
 * App-wide state holder, reached through the lazily created Get instance, that dispatches the new
 * state as an event whenever the state changes.
 */
using engine.events;

namespace engine.controllers
{
    public sealed class AppStateController : BaseEvent
    {
        public AppStateController ()
        {


        }

        public enum States
        {
            NONE = -1,
            APP_INIT,
            APP_INIT_COMPLETE,
            DATA_INIT,
            DATA_INIT_COMPLETE,
            GAME_LOADING,
            GAME_LOADING_COMPLETE,
            IN_MAP,
            IN_FIGHT,
            IN_KILL_CAM,
            LIVING_ROOM
        }

        static AppStateController _instance = null;

        public static AppStateController Get
        {
            get { return _instance ?? (_instance = new AppStateController()); }
        }

        /// <summary>
        /// Starts at the enum's zero value, APP_INIT, not NONE, so a first SetState(APP_INIT)
        /// dispatches nothing.
        /// </summary>
        public States CurrentState { get; private set; }

        public void SetState(States state)
        {
            if (CurrentState == state)
                return;
            CurrentState = state;
            Dispatch(CurrentState);
        }
    }
}
