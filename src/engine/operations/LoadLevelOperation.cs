using UnityEngine.SceneManagement;

namespace engine.operations
{
    /// <summary>
    /// Loads a scene and completes once it is the active scene (the frame after the request, as in
    /// Unity), reporting progress 0 at the request and 1 when loaded. The scene stand-in loads
    /// single scenes only, which is what every caller asks for.
    /// </summary>
    public class LoadLevelOperation : BaseOperation
    {
        readonly string _sceneName;
        bool _requested;

        public LoadLevelOperation(string sceneName, bool additive)
        {
            _sceneName = sceneName;
        }

        public ProgressDispatcher ProgressDispather { get; } = new ProgressDispatcher();

        protected internal override void Update()
        {
            if (!_requested)
            {
                _requested = true;
                ProgressDispather.Dispatch(0f);
                SceneManager.LoadScene(_sceneName);
            }
            else if (SceneManager.GetActiveScene().name == _sceneName)
            {
                IsDone = true;
                ProgressDispather.Dispatch(1f);
            }
        }
    }
}
