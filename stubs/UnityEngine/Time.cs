// Stand-in for the Unity engine: Time, game time advanced by EngineHost.Frame.
namespace UnityEngine
{
    public static class Time
    {
        /// <summary>Game time kept in double so long runs keep their precision.</summary>
        internal static double now;

        public static float time { get { return (float)now; } }
        public static float deltaTime { get; private set; }
        public static float smoothDeltaTime { get; private set; }

        internal static void Advance(float dt)
        {
            now += dt;
            deltaTime = dt;
            smoothDeltaTime = smoothDeltaTime == 0f ? dt : smoothDeltaTime + (dt - smoothDeltaTime) * 0.2f;
        }

        internal static void Reset() { now = 0; deltaTime = smoothDeltaTime = 0f; }
    }
}
