// Stand-in for the Unity engine: Component, a part attached to a GameObject.
namespace UnityEngine
{
    public class Component : UnityEngine.Object
    {
        internal GameObject _gameObject;

        public GameObject gameObject { get { return _gameObject; } }
        public Transform transform { get { return _gameObject?.transform; } }
        public T GetComponent<T>() { return _gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive = false) { return _gameObject.InChildren<T>(includeInactive); }
    }
}
