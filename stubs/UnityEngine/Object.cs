// Stand-in for the Unity engine: Object, the base of everything the engine owns. A destroyed object
// compares equal to null; Instantiate clones a whole hierarchy with its components' field values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool _destroyed;
        string _name;

        public string name
        {
            get { return this is Component c && c._gameObject is GameObject g ? g.name : _name; }
            set { if (this is Component c && c._gameObject is GameObject g) g.name = value; else _name = value; }
        }

        static bool Dead(Object o) { return o is null || o._destroyed; }

        public static bool operator ==(Object x, Object y)
        {
            bool xDead = Dead(x), yDead = Dead(y);
            return xDead || yDead ? xDead && yDead : ReferenceEquals(x, y);
        }
        public static bool operator !=(Object x, Object y) { return !(x == y); }
        public static implicit operator bool(Object exists) { return !Dead(exists); }
        public override bool Equals(object other) { return (other is null || other is Object) && this == (Object)other; }
        public override int GetHashCode() { return base.GetHashCode(); }

        /// <summary>Marks the object for destruction at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            if (!Dead(obj))
                EngineHost.ToDestroy.Add(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            // Unity honours this only for root objects and warns otherwise, while this stub marks
            // the root of whatever hierarchy the target sits in.
            var go = target as GameObject ?? (target as Component)?._gameObject;
            if (go != null)
                go.transform.root.gameObject._dontDestroy = true;
        }

        /// <summary>The first live object of the type on an active GameObject.</summary>
        public static Object FindObjectOfType(Type type)
        {
            foreach (var found in Live(type))
                return found;
            return null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var list = new List<T>();
            foreach (var found in Live(typeof(T)))
                list.Add((T)found);
            return list.ToArray();
        }

        static IEnumerable<Object> Live(Type type)
        {
            foreach (var go in EngineHost.Live.ToArray())
            {
                if (!go.activeInHierarchy)
                    continue;
                if (type.IsInstanceOfType(go))
                    yield return go;
                foreach (var c in go._components.ToArray())
                    if (type.IsInstanceOfType(c))
                        yield return c;
            }
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Clone(original, null, null);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)Clone(original, position, rotation);
        }

        #region Cloning
        static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            // A null original throws NullReferenceException here, where Unity throws
            // ArgumentException.
            var source = original as GameObject ?? ((Component)original)._gameObject;
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject root;
            EngineHost.HoldDepth++;
            try
            {
                root = CloneTree(source, map);
                root.name = source.name + "(Clone)";
                if (position != null)
                {
                    root.transform.position = position.Value;
                    root.transform.rotation = rotation.Value;
                }
                foreach (var pair in map)
                    if (pair.Key is Component c)
                        CopyFields(c, (Component)pair.Value, map);
            }
            finally { EngineHost.HoldDepth--; }
            EngineHost.SyncTree(root);
            return map[original];
        }

        static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name) { tag = source.tag, layer = source.layer };
            go._active = source._active;
            map[source] = go;
            var from = source.transform;
            var to = from is RectTransform ? go.AddComponent<RectTransform>() : go.transform;
            to.localPosition = from.localPosition;
            to.localRotation = from.localRotation;
            to.localScale = from.localScale;
            map[from] = to;
            foreach (var c in source._components)
            {
                if (c is Transform)
                    continue;
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                go.Attach(copy);
                map[c] = copy;
            }
            foreach (var child in from._children)
            {
                var childCopy = CloneTree(child._gameObject, map).transform;
                childCopy._parent = to;
                to._children.Add(childCopy);
            }
            return go;
        }

        /// <summary>True for the engine's own classes, whose state the clone builds itself.</summary>
        internal static bool IsCore(Type t)
        {
            return t == typeof(Transform) || t == typeof(MonoBehaviour) || t == typeof(Behaviour)
                || t == typeof(Component) || t == typeof(Object) || t == typeof(object);
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            if (from is Behaviour b)
                ((Behaviour)to)._enabled = b._enabled;
            // Every instance field is copied here, private and non-serialized ones included, and
            // references outside the hierarchy are shared, whereas Unity copies only serialized
            // fields.
            for (var t = from.GetType(); !IsCore(t); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    f.SetValue(to, CopyValue(f.GetValue(from), f.GetValue(to), map));
        }

        /// <summary>References into the source hierarchy point into the clone; arrays and lists are
        /// new ones; other references are kept, except that an object the clone's own constructor
        /// made (a container, a dispatcher) stays the clone's own.</summary>
        static object CopyValue(object value, object own, Dictionary<Object, Object> map)
        {
            if (value is Object o)
                return map.TryGetValue(o, out var mapped) ? mapped : o;
            if (value is Array array)
            {
                var copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                    copy.SetValue(CopyValue(array.GetValue(i), null, map), i);
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                var copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (var item in list)
                    copy.Add(CopyValue(item, null, map));
                return copy;
            }
            if (value is null || value is string || value.GetType().IsValueType)
                return value;
            return own ?? value;
        }
        #endregion
    }
}
