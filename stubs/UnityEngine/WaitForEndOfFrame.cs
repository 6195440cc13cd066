// Stand-in for the Unity engine: WaitForEndOfFrame, resumes a coroutine after LateUpdate and Invokes.
namespace UnityEngine
{
    public sealed class WaitForEndOfFrame : UnityEngine.YieldInstruction
    {
        public WaitForEndOfFrame() { }
    }
}
