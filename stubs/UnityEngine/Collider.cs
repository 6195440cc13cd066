// Stand-in for Unity engine: Collider, a shape that Physics hits with rays and tests for contacts.
namespace UnityEngine
{
    public class Collider : UnityEngine.Component
    {
        public bool enabled { get; set; } = true;
        /// <summary>A trigger reports contacts through OnTriggerEnter and stops nothing.</summary>
        public bool isTrigger { get; set; }

        /// <summary>The shape in world space; a bare Collider has none and takes no part.</summary>
        internal virtual Physics.Shape? World() { return null; }
    }
}
