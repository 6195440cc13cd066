// Stand-in for Tastybits.CamCap: CameraCaptureUI, the entry point that starts and stops the capture
// controller on its object.
using System;

namespace Tastybits.CamCap
{
    public class CameraCaptureUI : UnityEngine.MonoBehaviour
    {
        public static CameraCaptureUI instance { get; private set; }

        public CameraCaptureController controller { get; private set; }

        /// <summary>Safe to call again by hand (the game does, before deactivating the object).</summary>
        public void Awake()
        {
            instance = this;
            if (controller == null)
                controller = GetComponent<CameraCaptureController>();
            if (controller == null)
                controller = gameObject.AddComponent<CameraCaptureController>();
        }

        /// <summary>Starts the camera and tells callback whether it started. active asks for the
        /// plug-in's own preview UI, which a headless run has not got.</summary>
        public void SetActiveAndStartCapture(bool active, Action<bool> callback)
        {
            var ok = controller.StartCamera();
            if (callback != null)
                callback(ok);
        }

        public void StopCamera() { controller.StopCamera(); }
    }
}
