using UnityEngine;

namespace engine.helpers
{
    public static class MathUtility
    {
        /// <summary>
        /// Orthogonal projection of point onto the plane through the three plane points.
        /// </summary>
        public static Vector3 GetProjectionOnPlane(Vector3 planePoint1, Vector3 planePoint2, Vector3 planePoint3, Vector3 point)
        {
            Vector3 normal = Vector3.Cross(planePoint2 - planePoint1, planePoint3 - planePoint1).normalized;
            return point - normal * Vector3.Dot(point - planePoint1, normal);
        }
    }
}
