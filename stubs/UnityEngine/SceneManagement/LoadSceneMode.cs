// Stand-in for the Unity engine: LoadSceneMode; only Single (replace the scene) is used.
namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single,
    }
}
