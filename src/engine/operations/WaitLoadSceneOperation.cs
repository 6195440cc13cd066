using UnityEngine.SceneManagement;

namespace engine.operations
{
    /// <summary>
    /// Completes once the named scene is the active scene.
    /// </summary>
    public class WaitLoadSceneOperation : BaseOperation
    {
        readonly string _sceneName;

        public WaitLoadSceneOperation(string sceneName)
        {
            _sceneName = sceneName;
        }

        protected internal override void Update()
        {
            IsDone = SceneManager.GetActiveScene().name == _sceneName;
        }
    }
}
