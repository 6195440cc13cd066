using System;
using System.Collections.Generic;
using Unity.Controllers;

namespace engine.operations
{
    /// <summary>
    /// Queue of operations run one after another, one step a frame; UpdateEventDispatcher drives it.
    /// </summary>
    public class OperationsManager
    {
        static OperationsManager _instance = null;

        readonly Queue<BaseOperation> _queue = new Queue<BaseOperation>();
        BaseOperation _current;
        UpdateEventDispatcher _pump;

        public static OperationsManager Get
        {
            get { return _instance ?? (_instance = new OperationsManager()); }
        }

        public void Add(Action action)
        {
            Add(new ActionOperation(action));
        }

        public void Add(BaseOperation operation)
        {
            Attach(UpdateEventDispatcher.Get);
            _queue.Enqueue(operation);
        }

        internal void Update(UpdateEventDispatcher pump)
        {
            Attach(pump);
            if (_current == null)
            {
                if (_queue.Count == 0)
                {
                    return;
                }
                _current = _queue.Dequeue();
            }
            _current.Step();
            if (_current.IsDone)
            {
                _current = null;
            }
        }

        /// <summary>
        /// A new frame pump means the old one went with every object (a reset), and the operations
        /// it ran went with it.
        /// </summary>
        void Attach(UpdateEventDispatcher pump)
        {
            if (pump != _pump)
            {
                _queue.Clear();
                _current = null;
                _pump = pump;
            }
        }
    }
}
