// Stand-in for Unity engine: Collision, what OnCollisionEnter tells of a new contact.
namespace UnityEngine
{
    public class Collision
    {
        internal Collision(Collider other) { collider = other; }

        /// <summary>The other object's collider.</summary>
        public Collider collider { get; private set; }
    }
}
