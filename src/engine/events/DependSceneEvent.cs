using System;
using System.Collections.Generic;
using UnityEngine;

namespace engine.events
{
    /// <summary>
    /// Global channel per event type whose handlers take TArgs.
    /// </summary>
    public static class DependSceneEvent<TEvent, TArgs>
    {
        static readonly Listeners<Action<TArgs>> _listeners = new Listeners<Action<TArgs>>();

        public static void GlobalSubscribe(Action<TArgs> callback)
        {
            _listeners.Add(typeof(TEvent), callback);
        }

        public static void GlobalUnsubscribe(Action<TArgs> callback)
        {
            _listeners.Remove(typeof(TEvent), callback);
        }

        public static void GlobalDispatch(TArgs args)
        {
            _listeners.Invoke(typeof(TEvent), callback => callback(args));
        }
    }

    /// <summary>
    /// Global channel per event type without arguments. A handler subscribed with dependScene is
    /// dropped once the scene it subscribed in has been unloaded.
    /// </summary>
    public static class DependSceneEvent<TEvent>
    {
        static readonly Listeners<Action> _listeners = new Listeners<Action>();
        // Scene object of each scene-dependent handler; it is destroyed with its scene.
        static readonly Dictionary<Action, GameObject> _sceneOf = new Dictionary<Action, GameObject>();
        static GameObject _sceneMarker;

        public static void GlobalSubscribe(Action callback, bool dependScene)
        {
            _listeners.Add(typeof(TEvent), callback);
            if (dependScene)
            {
                if (_sceneMarker == null)
                {
                    _sceneMarker = new GameObject(typeof(TEvent).Name + "SceneMarker");
                }
                _sceneOf[callback] = _sceneMarker;
            }
        }

        public static void GlobalUnsubscribe(Action callback)
        {
            _listeners.Remove(typeof(TEvent), callback);
            _sceneOf.Remove(callback);
        }

        public static void GlobalDispatch()
        {
            foreach (var pair in new List<KeyValuePair<Action, GameObject>>(_sceneOf))
            {
                if (pair.Value == null)
                {
                    GlobalUnsubscribe(pair.Key);
                }
            }
            _listeners.Invoke(typeof(TEvent), callback => callback());
        }
    }
}
