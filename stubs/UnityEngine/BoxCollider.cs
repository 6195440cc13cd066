// Stand-in for Unity engine: BoxCollider, a box in its object's space (turned and scaled with it).
using System;

namespace UnityEngine
{
    /// <summary>
    /// Beyond Unity's API, World gives Physics this box in world space, with each half-size scaled
    /// by its axis's length.
    /// </summary>
    public class BoxCollider : UnityEngine.Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;

        internal override Physics.Shape? World()
        {
            var t = transform;
            var axes = new[] { t.TransformVector(Vector3.right), t.TransformVector(Vector3.up), t.TransformVector(Vector3.forward) };
            var half = new[] { Math.Abs(size.x) / 2f, Math.Abs(size.y) / 2f, Math.Abs(size.z) / 2f };
            for (int i = 0; i < 3; i++)
            {
                half[i] *= axes[i].magnitude;
                axes[i] = axes[i].normalized;
            }
            return new Physics.Shape { center = t.TransformPoint(center), axes = axes, half = half };
        }
    }
}
