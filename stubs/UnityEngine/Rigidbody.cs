// Stand-in for Unity engine: Rigidbody, a body of mass 1 that moves by its velocity and gravity each
// physics step (Physics.Step, run before each frame's Update). No drag; for torque the body is a solid
// ball of its SphereCollider's size, as Unity derives the inertia from the colliders (unit without one).
namespace UnityEngine
{
    public class Rigidbody : UnityEngine.Component
    {
        static Rigidbody() { EngineHost.BeforeUpdate += Physics.Step; }

        public bool useGravity { get; set; } = true;
        public float maxAngularVelocity { get; set; } = 7f;
        /// <summary>In radians per second about each world axis.</summary>
        public Vector3 angularVelocity { get; set; }
        public Vector3 velocity { get; set; }

        /// <summary>An impulse on mass 1 changes the velocity by force.</summary>
        public void AddForce(Vector3 force, ForceMode mode) { velocity += force; }

        public void AddTorque(Vector3 torque, ForceMode mode)
        {
            var sphere = GetComponent<SphereCollider>();
            var r = sphere == null ? 0f : sphere.World().Value.radius;
            angularVelocity += sphere == null ? torque : torque / (0.4f * r * r);
        }

        internal void Integrate(float dt)
        {
            if (useGravity)
                velocity += Physics.gravity * dt;
            transform.position += velocity * dt;
            var w = angularVelocity;
            if (w.magnitude > maxAngularVelocity)
                angularVelocity = w = w.normalized * maxAngularVelocity;
            if (w != Vector3.zero)
            {
                w = w * (dt * Mathf.Rad2Deg);
                transform.Rotate(w.x, w.y, w.z, Space.World);
            }
        }
    }
}
