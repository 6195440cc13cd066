// Stand-in for Unity engine: Physics, headless: ray casts against sphere and box colliders, and a step
// (before each frame's Update) that moves rigidbodies and reports new contacts as Unity does.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Physics
    {
        /// <summary>A collider's world shape: a sphere when axes is null, else a box.</summary>
        internal struct Shape
        {
            public Vector3 center;
            public float radius;
            public Vector3[] axes;
            public float[] half;
        }

        const float ContactOffset = 0.01f;

        static HashSet<(Collider, Collider)> _contacts = new HashSet<(Collider, Collider)>();

        public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);

        /// <summary>Hits of enabled colliders on active objects in layerMask, nearest first. As in Unity, a
        /// collider that holds the ray's origin is not hit.</summary>
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask)
        {
            var hits = new List<RaycastHit>();
            foreach (var c in Shapes())
            {
                if ((layerMask & (1 << c.col.gameObject.layer)) == 0)
                    continue;
                var t = Cast(c.shape, ray);
                if (t >= 0f && t <= maxDistance)
                    hits.Add(new RaycastHit { collider = c.col, distance = t, point = ray.origin + ray.direction * t });
            }
            hits.Sort((a, b) => a.distance.CompareTo(b.distance));
            return hits.ToArray();
        }

        /// <summary>Moves each body; one that runs into a solid collider without a Rigidbody stops where it
        /// touches it. Then each body's colliders in contact with another collider (within Unity's default
        /// contact offset) are found, and a new contact sends OnTriggerEnter(other collider) to both objects
        /// when either collider is a trigger, else OnCollisionEnter(Collision).</summary>
        internal static void Step(float dt)
        {
            var bodies = Object.FindObjectsOfType<Rigidbody>();
            foreach (var body in bodies)
            {
                var from = body.transform.position;
                body.Integrate(dt);
                var move = body.transform.position - from;
                if (!Blocked(body))
                    continue;
                // The last point of the move with nothing solid in the way, found by halving.
                float free = 0f, hit = 1f;
                for (int i = 0; i < 10; i++)
                {
                    var mid = (free + hit) / 2f;
                    body.transform.position = from + move * mid;
                    if (Blocked(body))
                        hit = mid;
                    else
                        free = mid;
                }
                body.transform.position = from + move * free;
                body.velocity = Vector3.zero;
            }
            var shapes = Shapes();
            var contacts = new HashSet<(Collider, Collider)>();
            foreach (var body in bodies)
                foreach (var a in shapes)
                {
                    if (a.col.gameObject != body.gameObject)
                        continue;
                    foreach (var b in shapes)
                        if (b.col.gameObject != body.gameObject && !contacts.Contains((b.col, a.col)) && Overlap(a.shape, b.shape, ContactOffset))
                            contacts.Add((a.col, b.col));
                }
            var old = _contacts;
            _contacts = contacts;
            foreach (var p in contacts)
            {
                if (old.Contains(p) || old.Contains((p.Item2, p.Item1)))
                    continue;
                if (p.Item1.isTrigger || p.Item2.isTrigger)
                {
                    p.Item1.gameObject.SendMessage("OnTriggerEnter", p.Item2);
                    p.Item2.gameObject.SendMessage("OnTriggerEnter", p.Item1);
                }
                else
                {
                    p.Item1.gameObject.SendMessage("OnCollisionEnter", new Collision());
                    p.Item2.gameObject.SendMessage("OnCollisionEnter", new Collision());
                }
            }
        }

        /// <summary>Whether a solid collider of the body overlaps a solid one without a Rigidbody.</summary>
        static bool Blocked(Rigidbody body)
        {
            var shapes = Shapes();
            foreach (var a in shapes)
            {
                if (a.col.gameObject != body.gameObject || a.col.isTrigger)
                    continue;
                foreach (var b in shapes)
                    if (b.col.gameObject != body.gameObject && !b.col.isTrigger && b.col.GetComponent<Rigidbody>() == null && Overlap(a.shape, b.shape, 0f))
                        return true;
            }
            return false;
        }

        static List<(Collider col, Shape shape)> Shapes()
        {
            var list = new List<(Collider col, Shape shape)>();
            foreach (var c in Object.FindObjectsOfType<Collider>())
            {
                var shape = c.enabled ? c.World() : null;
                if (shape != null)
                    list.Add((c, shape.Value));
            }
            return list;
        }

        /// <summary>Distance along the ray to where it enters the shape, or -1.</summary>
        static float Cast(Shape s, Ray ray)
        {
            var o = ray.origin - s.center;
            var d = ray.direction;
            if (s.axes == null)
            {
                float b = Vector3.Dot(o, d), disc = b * b - Vector3.Dot(o, o) + s.radius * s.radius;
                return disc < 0f ? -1f : -b - (float)Math.Sqrt(disc);
            }
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            for (int i = 0; i < 3; i++)
            {
                float oi = Vector3.Dot(o, s.axes[i]), di = Vector3.Dot(d, s.axes[i]);
                if (Math.Abs(di) < 1e-8f)
                {
                    if (Math.Abs(oi) > s.half[i])
                        return -1f;
                    continue;
                }
                float t1 = (-s.half[i] - oi) / di, t2 = (s.half[i] - oi) / di;
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            return near <= far ? near : -1f;
        }

        /// <summary>Whether the shapes overlap or lie within gap of each other.</summary>
        static bool Overlap(Shape p, Shape q, float gap)
        {
            if (p.axes == null && q.axes == null)
                return (p.center - q.center).magnitude <= p.radius + q.radius + gap;
            if (p.axes == null)
                return (p.center - Closest(q, p.center)).magnitude <= p.radius + gap;
            if (q.axes == null)
                return (q.center - Closest(p, q.center)).magnitude <= q.radius + gap;
            // Two boxes: separating axis test over both boxes' axes and their cross products.
            var axes = new List<Vector3>(p.axes);
            axes.AddRange(q.axes);
            foreach (var u in p.axes)
                foreach (var v in q.axes)
                    axes.Add(Vector3.Cross(u, v));
            foreach (var l in axes)
                if (l.sqrMagnitude > 1e-8f && Math.Abs(Vector3.Dot(q.center - p.center, l)) > Extent(p, l) + Extent(q, l) + gap * l.magnitude)
                    return false;
            return true;
        }

        static Vector3 Closest(Shape box, Vector3 point)
        {
            var q = box.center;
            for (int i = 0; i < 3; i++)
                q += box.axes[i] * Mathf.Clamp(Vector3.Dot(point - box.center, box.axes[i]), -box.half[i], box.half[i]);
            return q;
        }

        static float Extent(Shape box, Vector3 axis)
        {
            float r = 0f;
            for (int i = 0; i < 3; i++)
                r += box.half[i] * Math.Abs(Vector3.Dot(box.axes[i], axis));
            return r;
        }
    }
}
