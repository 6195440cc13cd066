// Stand-in for ActionStreetMap: MessageBus, handlers subscribed by event (any enum value).
using System;
using System.Collections.Generic;

namespace ActionStreetMap.Core
{
    public class MessageBus
    {
        private readonly Dictionary<object, List<Action<BaseASMEventData>>> _handlers = new Dictionary<object, List<Action<BaseASMEventData>>>();

        public void Subscribe<TEnum>(TEnum eventType, Action<BaseASMEventData> handler)
        {
            List<Action<BaseASMEventData>> list;
            if (!_handlers.TryGetValue(eventType, out list))
                _handlers.Add(eventType, list = new List<Action<BaseASMEventData>>());
            list.Add(handler);
        }

        public void Unsubscribe<TEnum>(TEnum eventType, Action<BaseASMEventData> handler)
        {
            List<Action<BaseASMEventData>> list;
            if (_handlers.TryGetValue(eventType, out list))
                list.Remove(handler);
        }

        /// <summary> Handlers may unsubscribe while the message is sent. </summary>
        public void Send<TEnum>(TEnum eventType, BaseASMEventData data)
        {
            List<Action<BaseASMEventData>> list;
            if (_handlers.TryGetValue(eventType, out list))
            {
                foreach (var handler in list.ToArray())
                    handler(data);
            }
        }
    }
}
