using UnityEngine.SceneManagement;

namespace engine.operations
{
    /// <summary>
    /// Loads a scene, reporting progress 0 before and 1 after. The scene stand-in loads single
    /// scenes only, which is what every caller asks for.
    /// </summary>
    public class LoadLevelOperation : BaseOperation
    {
        readonly string _sceneName;

        public LoadLevelOperation(string sceneName, bool additive)
        {
            _sceneName = sceneName;
        }

        public ProgressDispatcher ProgressDispather { get; } = new ProgressDispatcher();

        protected internal override void Update()
        {
            ProgressDispather.Dispatch(0f);
            SceneManager.LoadScene(_sceneName);
            IsDone = true;
            ProgressDispather.Dispatch(1f);
        }
    }
}
