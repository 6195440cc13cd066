using UnityEngine;

namespace engine.helpers
{
    public static class Vector3Extension
    {
        /// <summary>
        /// Distance on the ground plane (Y ignored); called as an extension and as a static method.
        /// </summary>
        public static float GetFlatDistance(this Vector3 a, Vector3 b)
        {
            float dx = a.x - b.x;
            float dz = a.z - b.z;
            return Mathf.Sqrt(dx * dx + dz * dz);
        }
    }
}
