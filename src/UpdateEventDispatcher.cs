using UnityEngine;
using engine.events;
using engine.operations;

namespace Unity.Controllers
{
    /// <summary>
    /// Frame pump kept across scenes: runs the operations queue each frame, dispatches
    /// MainUpdateOneSecond once a second and ApplicationQuitUnityEvent when the application quits.
    /// </summary>
    public class UpdateEventDispatcher : MonoBehaviour
    {
        static UpdateEventDispatcher _instance = null;

        float _secondTimer;

        public static UpdateEventDispatcher Get
        {
            get
            {
                if (_instance == null)
                {
                    GameObject go = new GameObject("UpdateEventDispatcher");
                    DontDestroyOnLoad(go);
                    _instance = go.AddComponent<UpdateEventDispatcher>();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Does nothing itself: reaching it through Get has created the dispatcher.
        /// </summary>
        public void РаботайБлядь()
        {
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

        void OnApplicationQuit()
        {
            DependSceneEvent<ApplicationQuitUnityEvent>.GlobalDispatch();
        }
    }
}
