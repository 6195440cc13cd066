// Stand-in for Unity engine: RaycastHit, one collider that Physics.RaycastAll met.
namespace UnityEngine
{
    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Vector3 point { get; set; }
        /// <summary>From the ray's origin to point.</summary>
        public float distance { get; set; }
    }
}
