// Stand-in for Unity engine: EngineHost, the host's control surface (declared here only as far as
// Physics and Animation need; written by the Unity core part).
using System;

namespace UnityEngine
{
    public static class EngineHost
    {
        public static event Action<float> BeforeUpdate;
    }
}
