/*
 * Gives a MonoBehaviour subclass one shared instance, found in the scene or created on first
 * access. The Instance getter first looks for an existing T. Only if none exists does it build a
 * new GameObject named after T that survives scene loads. OnDestroy clears the cached reference
 * and sets a flag, so later lookups return null instead of creating a new instance.
 */
using System;
using UnityEngine;
using UnityObject = UnityEngine.Object;
namespace Analytics
{
    /// <summary>
    /// Provide a singleton instance of a monobehaviour
    /// 
    /// NOTE: This is the most simplest usage - use it only when at
    /// least one of the following is true:
    /// 
    /// 1. Your class extends from UnityEngine.MonoBehaviour
    /// 
    /// 2. Your instance is gnerated in code (instead of
    ///    generating it via inspector)
    /// 
    /// 3. Your instance DOES NOT have any serializable fields
    /// </summary>
    /// <typeparam name="T">Subclass of UnityEngine.MonoBehaviour</typeparam>
    public class MonoSingleton<T> : MonoBehaviour where T : MonoBehaviour
    {
        private static T s_Instance;
        private static bool s_IsDestroyed;

        public static T Instance
        {
            get
            {
                if (s_IsDestroyed)
                {
                    return null;
                }

                if (s_Instance == null)
                {
                    s_Instance = FindObjectOfType(typeof(T)) as T;
                    if (s_Instance == null)
                    {
                        GameObject @object = new GameObject(typeof(T).Name);
                        UnityObject.DontDestroyOnLoad(@object);
                        s_Instance = @object.AddComponent(typeof(T)) as T;
                    }
                }
                return s_Instance;
            }
        }

        protected virtual void OnDestroy()
        {
            if (s_Instance) Destroy(s_Instance);
            s_Instance = null;
            // Nothing here resets this flag, so once any instance is destroyed, Instance returns
            // null for the rest of the run.
            s_IsDestroyed = true;
        }
    }
}
