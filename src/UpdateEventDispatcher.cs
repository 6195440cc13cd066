using UnityEngine;
using engine.events;
using engine.operations;
using engine.unity;

namespace Unity.Controllers
{
    /// <summary>
    /// Frame pump kept across scenes: runs the operations queue each frame, dispatches
    /// MainUpdateOneSecond once a second and ApplicationQuitUnityEvent when the application quits.
    /// </summary>
    public class UpdateEventDispatcher : MonoSingleton<UpdateEventDispatcher>
    {
        float _secondTimer;

        protected override void Init()
        {
            DontDestroyOnLoad(gameObject);
        }

        void Update()
        {
            OperationsManager.Get.Update(this);

            _secondTimer += Time.deltaTime;
            while (_secondTimer >= 1f)
            {
                _secondTimer -= 1f;
                DependSceneEvent<MainUpdateOneSecond>.GlobalDispatch();
            }
        }

        protected override void OnApplicationQuit()
        {
            DependSceneEvent<ApplicationQuitUnityEvent>.GlobalDispatch();
        }
    }
}
