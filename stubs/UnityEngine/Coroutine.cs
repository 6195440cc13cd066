// Stand-in for the Unity engine: Coroutine, a routine that a MonoBehaviour runs over frames. It may
// yield null (next frame), WaitForSeconds (game time), WaitForEndOfFrame, a nested IEnumerator or
// another Coroutine (resumes when that one ends).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Coroutine : UnityEngine.YieldInstruction
    {
        internal readonly MonoBehaviour _owner;
        readonly Stack<IEnumerator> _stack = new Stack<IEnumerator>();
        internal bool _done, _endOfFrame;
        double _resumeAt;
        Coroutine _waitFor;
        int _stepFrame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            _owner = owner;
            _stack.Push(routine);
        }

        /// <summary>Due this frame: not already stepped, its wait over.</summary>
        internal bool Ready
        {
            get { return _stepFrame != EngineHost.FrameCount && Time.now >= _resumeAt && (_waitFor == null || _waitFor._done); }
        }

        /// <summary>Runs the routine to its next yield.</summary>
        internal void Step()
        {
            _stepFrame = EngineHost.FrameCount;
            _endOfFrame = false;
            _waitFor = null;
            while (_stack.Count > 0)
            {
                var top = _stack.Peek();
                try
                {
                    if (!top.MoveNext())
                    {
                        _stack.Pop();
                        continue;
                    }
                }
                catch (Exception e)
                {
                    EngineHost.Log(_owner.GetType().Name + " coroutine", e);
                    break;
                }
                switch (top.Current)
                {
                    case IEnumerator nested:
                        _stack.Push(nested);
                        continue;
                    case WaitForSeconds wait:
                        _resumeAt = Time.now + wait._seconds;
                        return;
                    case WaitForEndOfFrame _:
                        _endOfFrame = true;
                        return;
                    case Coroutine other:
                        _waitFor = other;
                        return;
                    default:
                        return;
                }
            }
            _stack.Clear();
            _done = true;
        }
    }
}
