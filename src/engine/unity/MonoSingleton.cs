using System.Reflection;
using UnityEngine;

namespace engine.unity
{
    /// <summary>
    /// MonoBehaviour singleton of the current scene: Get finds the scene's T or creates a GameObject
    /// with T; Init runs when the instance wakes. The instance goes with its scene (a subclass
    /// that must outlive it calls DontDestroyOnLoad itself) and the next Get makes a new one.
    /// </summary>
    public class MonoSingleton<T> : MonoBehaviour where T : MonoBehaviour
    {
        static T _instance;

        public static T Get
        {
            get
            {
                if (_instance == null)
                {
                    _instance = FindObjectOfType(typeof(T)) as T;
                    if (_instance == null)
                    {
                        // Awake sets the instance while AddComponent runs, so Init may use Get. A
                        // singleton naming its prefab (static PathToPrefabInstance) is made from it.
                        var prefab = typeof(T).GetProperty("PathToPrefabInstance", BindingFlags.Static | BindingFlags.Public);
                        _instance = prefab != null
                            ? ((GameObject)Instantiate(Resources.Load((string)prefab.GetValue(null, null)))).GetComponent<T>()
                            : new GameObject(typeof(T).Name).AddComponent<T>();
                    }
                }
                return _instance;
            }
        }

        protected void Awake()
        {
            if (_instance == null)
            {
                _instance = this as T;
            }
            Init();
        }

        protected virtual void Init()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnApplicationQuit()
        {
        }

        /// <summary>
        /// Does nothing itself: reaching it through Get has created the instance.
        /// </summary>
        public void РаботайБлядь()
        {
        }
    }
}
