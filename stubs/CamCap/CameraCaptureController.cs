// Stand-in for Tastybits.CamCap: CameraCaptureController, the device camera. Headless the camera is
// blank: capturing gives a blank frame of its mode (640x480 at 30 fps).
using UnityEngine;

namespace Tastybits.CamCap
{
    public class CameraCaptureController : UnityEngine.MonoBehaviour
    {
        /// <summary>Host/test hook: set it to make the camera fail to start, as on a device without one.</summary>
        public static bool CameraUnavailable;

        public int cameraFPS { get; private set; }
        public int cameraHeight { get; private set; }
        public int cameraWidth { get; private set; }
        /// <summary>The captured frame while the camera runs, else null.</summary>
        public Texture2D texture { get; private set; }

        internal bool StartCamera()
        {
            if (CameraUnavailable)
                return false;
            cameraWidth = 640;
            cameraHeight = 480;
            cameraFPS = 30;
            texture = new Texture2D(cameraWidth, cameraHeight);
            return true;
        }

        internal void StopCamera() { texture = null; }
    }
}
