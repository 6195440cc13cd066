using UnityEngine;

namespace engine.helpers
{
    public static class Vector3Extension
    {
        /// <summary>
        /// Distance on the ground plane (Y ignored); the extension form of GetFlatDistance(a, b).
        /// </summary>
        public static float GetFlatDistance(this Vector3 from, Vector3 to, int _unused = 0)
        {
            return GetFlatDistance(from, to);
        }

        public static float GetFlatDistance(Vector3 a, Vector3 b)
        {
            float dx = a.x - b.x;
            float dz = a.z - b.z;
            return Mathf.Sqrt(dx * dx + dz * dz);
        }
    }
}
