// Stand-in for the Unity engine: SceneManager. As in Unity the load happens at the start of the next
// frame: the scene's objects (not DontDestroyOnLoad ones) go, then the scene's builder registered with
// EngineHost.RegisterScene makes its objects (no builder: a blank scene).
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static Scene GetActiveScene() { return new Scene(EngineHost.ActiveScene); }
        public static void LoadScene(string sceneName) { EngineHost.PendingScene = sceneName; }
        public static void LoadScene(string sceneName, LoadSceneMode mode) { LoadScene(sceneName); }
    }
}
