// Stand-in for the Unity engine: WaitForSeconds, a coroutine pause measured in game time.
namespace UnityEngine
{
    public sealed class WaitForSeconds : UnityEngine.YieldInstruction
    {
        internal readonly float _seconds;

        public WaitForSeconds(float seconds) { _seconds = seconds; }
    }
}
