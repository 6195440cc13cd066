using System;

namespace engine.operations
{
    /// <summary>
    /// Progress (0..1) of an operation, sent to its subscribers.
    /// </summary>
    public class ProgressDispatcher
    {
        Action<float> _callbacks;

        public void Subscribe(Action<float> callback)
        {
            _callbacks += callback;
        }

        internal void Dispatch(float progress)
        {
            if (_callbacks != null)
            {
                _callbacks(progress);
            }
        }
    }
}
