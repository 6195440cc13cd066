// Stand-in for the UnityThreadHelper plug-in: the helper object on the main loop that work from
// other threads is dispatched to.
using UnityEngine;

public class UnityThreadHelper : UnityEngine.MonoBehaviour
{
    static UnityThreadHelper _instance;

    /// <summary>Creates the helper object once; it lives across scene loads.</summary>
    public static void EnsureHelper()
    {
        if (_instance != null)
            return;
        _instance = new GameObject("[UnityThreadHelper]").AddComponent<UnityThreadHelper>();
        DontDestroyOnLoad(_instance.gameObject);
    }
}
