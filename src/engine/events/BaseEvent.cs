/*
 * Two dispatchers, one with no argument and one passing a T, both keep and call handlers through
 * Listeners. Keys are stored as object, so an enum value is boxed and matched by Equals; members
 * of different enum types never match, even with the same number, and a null key throws
 * ArgumentNullException from the dictionary. Subscribe appends without checking, so a delegate
 * subscribed twice runs twice per dispatch. Handlers are matched by delegate equality, so
 * unsubscribing a lambda needs the same delegate, or one with the same method and target. A key's
 * list stays in place after it empties.
 */
using System;
using System.Collections.Generic;

namespace engine.events
{
    /// <summary>
    /// Keyed dispatcher without payload; a key is any value (usually an enum member).
    /// </summary>
    public class BaseEvent
    {
        readonly Listeners<Action> _listeners = new Listeners<Action>();

        public void Subscribe<TEnum>(Action callback, TEnum eventType)
        {
            _listeners.Add(eventType, callback);
        }

        public void Unsubscribe<TEnum>(Action callback, TEnum eventType)
        {
            _listeners.Remove(eventType, callback);
        }

        public bool Contains<TEnum>(Action callback, TEnum eventType)
        {
            return _listeners.Contains(eventType, callback);
        }

        public void Dispatch<TEnum>(TEnum eventType)
        {
            // Adapts the per-callback hook of Listeners to a call with no argument.
            _listeners.Invoke(eventType, callback => callback());
        }
    }

    /// <summary>
    /// Keyed dispatcher whose handlers take an argument of type T.
    /// </summary>
    public class BaseEvent<T>
    {
        readonly Listeners<Action<T>> _listeners = new Listeners<Action<T>>();

        public BaseEvent()
        {
        }

        public void Subscribe<TEnum>(Action<T> callback, TEnum eventType)
        {
            _listeners.Add(eventType, callback);
        }

        public void Unsubscribe<TEnum>(Action<T> callback, TEnum eventType)
        {
            _listeners.Remove(eventType, callback);
        }

        public bool Contains<TEnum>(Action<T> callback, TEnum eventType)
        {
            return _listeners.Contains(eventType, callback);
        }

        public void Dispatch<TEnum>(T args, TEnum eventType)
        {
            // args is captured once, so every handler of this dispatch gets the same value.
            _listeners.Invoke(eventType, callback => callback(args));
        }
    }

    /// <summary>
    /// Handlers per key. A dispatch calls the handlers subscribed when it starts, skipping those
    /// unsubscribed meanwhile, so handlers may subscribe and unsubscribe while it runs.
    /// </summary>
    sealed class Listeners<TDelegate> where TDelegate : Delegate
    {
        /// <summary>
        /// The object key lets one instance hold keys of any enum type side by side.
        /// </summary>
        readonly Dictionary<object, List<TDelegate>> _byKey = new Dictionary<object, List<TDelegate>>();

        public void Add(object key, TDelegate callback)
        {
            List<TDelegate> list;
            if (!_byKey.TryGetValue(key, out list))
            {
                // The first subscription for a key creates its list.
                _byKey[key] = list = new List<TDelegate>();
            }
            list.Add(callback);
        }

        public void Remove(object key, TDelegate callback)
        {
            List<TDelegate> list;
            if (_byKey.TryGetValue(key, out list))
            {
                // List.Remove drops only the first equal delegate; a missing key or callback is a
                // no-op.
                list.Remove(callback);
            }
        }

        public bool Contains(object key, TDelegate callback)
        {
            List<TDelegate> list;
            return _byKey.TryGetValue(key, out list) && list.Contains(callback);
        }

        public void Invoke(object key, Action<TDelegate> call)
        {
            List<TDelegate> list;
            if (!_byKey.TryGetValue(key, out list))
            {
                return;
            }
            // ToArray takes a snapshot, so handlers added during the dispatch wait for the next
            // one, and Contains skips those removed meanwhile. With a duplicate, removing one copy
            // still lets both snapshot entries run, because Contains finds the other.
            foreach (TDelegate callback in list.ToArray())
            {
                if (list.Contains(callback))
                {
                    // A handler's exception propagates out of Invoke, and the handlers after it
                    // are not called.
                    call(callback);
                }
            }
        }
    }
}
