using UnityEngine;
using engine.unity;

/// <summary>
/// Turns the catch screen's camera with the device while the AR camera is on. The stand-in device
/// tells its turn only by the compass, so the camera's yaw follows the compass heading.
/// </summary>
public class GyroController : MonoSingleton<GyroController>
{
    /// <summary>
    /// Set while the AR camera shows; the camera turns only then.
    /// </summary>
    public bool active;

    private Transform _camera;

    /// <summary>
    /// The catch camera starts level, looking straight ahead.
    /// </summary>
    public Vector3 GetStartCameraRotation
    {
        get { return Vector3.zero; }
    }

    public Vector3 GetStartCameraParentRotation
    {
        get { return Vector3.zero; }
    }

    public void SetCamera(GameObject camera)
    {
        _camera = camera.transform;
    }

    /// <summary>
    /// Called every frame, and by the catch screen when the AR camera turns on.
    /// </summary>
    public void Update()
    {
        if (!active || _camera == null)
            return;

        _camera.localEulerAngles = new Vector3(0f, Input.compass.trueHeading, 0f);
    }

    public void Free()
    {
        active = false;
        _camera = null;
    }
}
