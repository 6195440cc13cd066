// Stand-in for Unity engine: SphereCollider, a sphere in its object's space.
using System;

namespace UnityEngine
{
    public class SphereCollider : UnityEngine.Collider
    {
        public float radius { get; set; } = 0.5f;
        public Vector3 center { get; set; }

        /// <summary>As in Unity, the radius grows with the largest axis scale of the object.</summary>
        internal override Physics.Shape? World()
        {
            var t = transform;
            var scale = Math.Max(t.TransformVector(Vector3.right).magnitude,
                Math.Max(t.TransformVector(Vector3.up).magnitude, t.TransformVector(Vector3.forward).magnitude));
            return new Physics.Shape { center = t.TransformPoint(center), radius = Math.Abs(radius) * scale };
        }
    }
}
