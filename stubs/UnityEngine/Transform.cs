// Stand-in for the Unity engine: Transform, the position, rotation and scale of an object relative to
// its parent, and the parent/children hierarchy.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : UnityEngine.Component
    {
        internal Transform _parent;
        internal List<Transform> _children = new List<Transform>();
        Quaternion _rotation = Quaternion.identity;

        #region Hierarchy
        public Transform parent { get { return _parent; } set { SetParent(value); } }
        public int childCount { get { return _children.Count; } }
        /// <summary>
        /// An index out of range throws ArgumentOutOfRangeException from the list here, where Unity
        /// throws UnityException.
        /// </summary>
        public Transform GetChild(int index) { return _children[index]; }
        internal Transform root { get { return _parent is null ? this : _parent.root; } }

        /// <summary>Re-parents keeping the world position, rotation and scale, as Unity does.</summary>
        public void SetParent(Transform parent)
        {
            if (ReferenceEquals(parent, _parent))
                return;
            for (var p = parent; p is not null; p = p._parent)
                if (ReferenceEquals(p, this))
                    return;
            Vector3 pos = position, scale = lossyScale;
            Quaternion rot = rotation;
            _parent?._children.Remove(this);
            _parent = parent;
            parent?._children.Add(this);
            position = pos;
            rotation = rot;
            localScale = parent is null ? scale : Divide(scale, parent.lossyScale);
            EngineHost.SyncTree(_gameObject);
        }

        /// <summary>Replaces this transform on its object by a RectTransform holding the same place.</summary>
        internal RectTransform ToRect()
        {
            var rect = new RectTransform { localPosition = localPosition, localRotation = _rotation, localScale = localScale };
            rect._parent = _parent;
            rect._children = _children;
            if (_parent is not null)
                _parent._children[_parent._children.IndexOf(this)] = rect;
            foreach (var child in _children)
                child._parent = rect;
            var go = _gameObject;
            go._components.Remove(this);
            go.Attach(rect);
            _destroyed = true;
            return rect;
        }
        #endregion

        #region Local and world space
        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get { return _rotation; } set { _rotation = value.Normalized(); } }
        public Vector3 localScale { get; set; } = Vector3.one;
        public Vector3 localEulerAngles { get { return _rotation.eulerAngles; } set { _rotation = Quaternion.Euler(value); } }

        public Vector3 position
        {
            get { return _parent is null ? localPosition : _parent.TransformPoint(localPosition); }
            set { localPosition = _parent is null ? value : _parent.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return _parent is null ? _rotation : _parent.rotation * _rotation; }
            set { _rotation = _parent is null ? value.Normalized() : (Quaternion.Inverse(_parent.rotation) * value.Normalized()).Normalized(); }
        }

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } }
        public Vector3 lossyScale { get { return _parent is null ? localScale : Vector3.Scale(_parent.lossyScale, localScale); } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }
        public Vector3 up { get { return rotation * Vector3.up; } }
        public Vector3 right { get { return rotation * Vector3.right; } }

        public Vector3 TransformPoint(Vector3 position)
        {
            var p = localPosition + _rotation * Vector3.Scale(localScale, position);
            return _parent is null ? p : _parent.TransformPoint(p);
        }

        public Vector3 InverseTransformPoint(Vector3 position)
        {
            if (_parent is not null)
                position = _parent.InverseTransformPoint(position);
            return Divide(Quaternion.Inverse(_rotation) * (position - localPosition), localScale);
        }

        public Vector3 TransformVector(Vector3 vector)
        {
            var v = _rotation * Vector3.Scale(localScale, vector);
            return _parent is null ? v : _parent.TransformVector(v);
        }

        public Vector3 InverseTransformVector(Vector3 vector)
        {
            if (_parent is not null)
                vector = _parent.InverseTransformVector(vector);
            return Divide(Quaternion.Inverse(_rotation) * vector, localScale);
        }

        /// <summary>Space has only World here: the rotation is applied about the world axes.</summary>
        public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo)
        {
            rotation = Quaternion.Euler(xAngle, yAngle, zAngle) * rotation;
        }

        /// <summary>
        /// relativeTo is ignored, so the move is always along world axes, whereas in Unity,
        /// Space.Self moves along the transform's own axes.
        /// </summary>
        public void Translate(Vector3 translation, Space relativeTo) { position += translation; }

        static Vector3 Divide(Vector3 v, Vector3 s)
        {
            return new Vector3(s.x == 0f ? 0f : v.x / s.x, s.y == 0f ? 0f : v.y / s.y, s.z == 0f ? 0f : v.z / s.z);
        }
        #endregion
    }
}
