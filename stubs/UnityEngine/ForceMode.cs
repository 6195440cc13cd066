// Stand-in for Unity engine: ForceMode, how Rigidbody.AddForce/AddTorque apply their vector.
namespace UnityEngine
{
    public enum ForceMode
    {
        Impulse = 1,
    }
}
