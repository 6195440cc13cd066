// Stand-in for the Unity engine: GameObject, a named, tagged node with a Transform and components.
// Objects made while a prefab is being built are templates: no scene, no lifecycle.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : UnityEngine.Object
    {
        internal readonly List<Component> _components = new List<Component>();
        internal readonly bool _template;
        internal bool _active = true;
        internal bool _dontDestroy;
        Transform _transform;

        public GameObject(string name)
        {
            this.name = name;
            _template = EngineHost.TemplateDepth > 0;
            Attach(new Transform());
            if (!_template)
                EngineHost.Live.Add(this);
        }

        /// <summary>
        /// Any string is stored here, whereas Unity throws when the tag is not defined in the Tag
        /// Manager.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        public GameObject gameObject { get { return this; } }
        public Transform transform { get { return _transform; } }
        public bool activeSelf { get { return _active; } }
        public bool activeInHierarchy { get { return _active && (_transform._parent is null || _transform._parent._gameObject.activeInHierarchy); } }
        internal bool IsLive { get { return !_template && !_destroyed; } }

        public void SetActive(bool value)
        {
            if (_active == value)
                return;
            _active = value;
            EngineHost.SyncTree(this);
        }

        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(RectTransform))
                return _transform is RectTransform ? _transform : _transform.ToRect();
            var c = (Component)Activator.CreateInstance(componentType, true);
            Attach(c);
            if (c is MonoBehaviour mb)
                EngineHost.Sync(mb);
            return c;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        internal void Attach(Component c)
        {
            c._gameObject = this;
            if (c is Transform t)
                _transform = t;
            _components.Add(c);
            if (c is MonoBehaviour mb && !_template)
                EngineHost.Behaviours.Add(mb);
        }

        public T GetComponent<T>()
        {
            foreach (var c in _components)
                if (c is T found)
                    return found;
            return default(T);
        }

        public T[] GetComponents<T>() { return _components.OfType<T>().ToArray(); }

        /// <summary>Depth first over this object and its children, active objects only unless asked.</summary>
        internal T InChildren<T>(bool includeInactive = false)
        {
            if (!includeInactive && !activeInHierarchy)
                return default(T);
            var found = GetComponent<T>();
            if (found != null)
                return found;
            foreach (var child in _transform._children)
            {
                found = child._gameObject.InChildren<T>(includeInactive);
                if (found != null)
                    return found;
            }
            return default(T);
        }

        /// <summary>Calls the method of that name on every MonoBehaviour of the object.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var mb in _components.OfType<MonoBehaviour>().ToArray())
                EngineHost.Call(mb, methodName, value);
        }

        /// <summary>
        /// A name containing '/' is compared as one whole name here, whereas Unity reads it as a
        /// path through the hierarchy.
        /// </summary>
        public static GameObject Find(string name) { return FindObjectsOfType<GameObject>().FirstOrDefault(g => g.name == name); }
        /// <summary>
        /// A tag that is not defined only matches nothing and gives null here, unlike Unity, which
        /// throws.
        /// </summary>
        public static GameObject FindWithTag(string tag) { return FindObjectsOfType<GameObject>().FirstOrDefault(g => g.tag == tag); }
        public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }
        public static GameObject[] FindGameObjectsWithTag(string tag) { return FindObjectsOfType<GameObject>().Where(g => g.tag == tag).ToArray(); }
    }
}
