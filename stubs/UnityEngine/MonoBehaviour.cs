// Stand-in for the Unity engine: MonoBehaviour. EngineHost sends its messages (Awake, OnEnable,
// Start, Update, LateUpdate, OnDisable, OnDestroy ...) by name and runs its coroutines and Invokes.
using System;
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : UnityEngine.Behaviour
    {
        internal bool _awoken, _started, _on;

        /// <summary>Runs the routine up to its first yield now, and on from there frame by frame.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null)
                return null;
            if (!_gameObject.IsLive || !_gameObject.activeInHierarchy)
            {
                Console.Error.WriteLine("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            var coroutine = new Coroutine(this, routine);
            EngineHost.Coroutines.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }

        public void Invoke(string methodName, float time)
        {
            EngineHost.Invokes.Add((this, methodName, Time.now + time));
        }

        public bool IsInvoking(string methodName)
        {
            return EngineHost.Invokes.Exists(i => ReferenceEquals(i.owner, this) && i.method == methodName);
        }

        public void CancelInvoke(string methodName)
        {
            EngineHost.Invokes.RemoveAll(i => ReferenceEquals(i.owner, this) && i.method == methodName);
        }
    }
}
