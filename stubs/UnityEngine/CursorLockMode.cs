// Stand-in for Unity engine: CursorLockMode.
namespace UnityEngine
{
    public enum CursorLockMode
    {
        None,
        Locked,
    }
}
