// Stand-in for Unity engine: Camera, a perspective camera over the whole screen; headless it draws
// nothing but maps between screen pixels ((0, 0) bottom left) and the world from its transform.
namespace UnityEngine
{
    public class Camera : UnityEngine.Behaviour
    {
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

        /// <summary>Width over height, the screen's.</summary>
        public float aspect { get { return (float)Screen.width / Screen.height; } }

        /// <summary>Vertical field of view in degrees.</summary>
        public float fieldOfView { get; set; } = 60f;

        /// <summary>The ray from the camera through a screen point. As in Unity, the camera's axes come
        /// from its rotation; its scale plays no part.</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            var t = transform;
            var tan = Mathf.Tan(fieldOfView / 2f * Mathf.Deg2Rad);
            var x = (2f * position.x / Screen.width - 1f) * tan * aspect;
            var y = (2f * position.y / Screen.height - 1f) * tan;
            return new Ray(t.position, t.right * x + t.up * y + t.forward);
        }

        /// <summary>Screen pixels of a world point; z is its depth in front of the camera.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            var t = transform;
            var tan = Mathf.Tan(fieldOfView / 2f * Mathf.Deg2Rad);
            var d = position - t.position;
            var z = Vector3.Dot(d, t.forward);
            return new Vector3(
                (Vector3.Dot(d, t.right) / (z * tan * aspect) + 1f) / 2f * Screen.width,
                (Vector3.Dot(d, t.up) / (z * tan) + 1f) / 2f * Screen.height,
                z);
        }
    }
}
