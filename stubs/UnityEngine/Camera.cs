// Stand-in for Unity engine: Camera, a perspective camera over the whole screen; headless it draws
// nothing but maps between screen pixels ((0, 0) bottom left) and the world from its transform.
namespace UnityEngine
{
    public class Camera : UnityEngine.Behaviour
    {
        float _aspect;

        /// <summary>The first enabled camera on an active object tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                foreach (var go in GameObject.FindGameObjectsWithTag("MainCamera"))
                {
                    var camera = go.GetComponent<Camera>();
                    if (camera != null && camera.enabled)
                        return camera;
                }
                return null;
            }
        }

        /// <summary>Width over height; the screen's until set.</summary>
        public float aspect
        {
            get { return _aspect > 0f ? _aspect : (float)Screen.width / Screen.height; }
            set { _aspect = value; }
        }

        /// <summary>Vertical field of view in degrees.</summary>
        public float fieldOfView { get; set; } = 60f;

        /// <summary>The ray from the camera through a screen point.</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 right, up, forward;
            Axes(out right, out up, out forward);
            var tan = Mathf.Tan(fieldOfView / 2f * Mathf.Deg2Rad);
            var x = (2f * position.x / Screen.width - 1f) * tan * aspect;
            var y = (2f * position.y / Screen.height - 1f) * tan;
            return new Ray(transform.position, right * x + up * y + forward);
        }

        /// <summary>Screen pixels of a world point; z is its depth in front of the camera.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 right, up, forward;
            Axes(out right, out up, out forward);
            var tan = Mathf.Tan(fieldOfView / 2f * Mathf.Deg2Rad);
            var d = position - transform.position;
            var z = Vector3.Dot(d, forward);
            return new Vector3(
                (Vector3.Dot(d, right) / (z * tan * aspect) + 1f) / 2f * Screen.width,
                (Vector3.Dot(d, up) / (z * tan) + 1f) / 2f * Screen.height,
                z);
        }

        /// <summary>The camera's world axes; as in Unity, its scale plays no part.</summary>
        void Axes(out Vector3 right, out Vector3 up, out Vector3 forward)
        {
            var t = transform;
            right = t.TransformVector(Vector3.right).normalized;
            up = t.TransformVector(Vector3.up).normalized;
            forward = t.TransformVector(Vector3.forward).normalized;
        }
    }
}
