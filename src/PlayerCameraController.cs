using UnityEngine;

/// <summary>
/// The map camera that follows the player from behind and above. Its yaw follows the compass while
/// the player's autoRotate is on and the user's drags otherwise; zoom moves it further away.
/// </summary>
public class PlayerCameraController : MonoBehaviour
{
    public enum State
    {
        COMMON,
    }

    public Camera playerCamera;
    public float distance = 40f;
    public float pitch = 35f;
    public float zoomMaxDistance = 15f;

    private PlayerControlController _playerControl;
    private float _yaw;
    private float _offset;

    public Camera PlayerCamera
    {
        get { return playerCamera; }
    }

    public Transform CameraTransform
    {
        get { return playerCamera.transform; }
    }

    /// <summary>
    /// The camera's yaw in degrees.
    /// </summary>
    public float CurrentCompassRotation
    {
        get { return _yaw; }
    }

    /// <summary>
    /// The distance the zoom adds, 0..ZoomMaxDistance.
    /// </summary>
    public float CurretnOffsetPositionDistance
    {
        get { return _offset; }
    }

    public float ZoomMaxDistance
    {
        get { return zoomMaxDistance; }
    }

    void Awake()
    {
        _playerControl = GetComponent<PlayerControlController>();
    }

    public void Rotation(float x, float y)
    {
        pitch = Mathf.Clamp(pitch + x, 10f, 89f);
        _yaw += y;
    }

    public void Zoom(float delta)
    {
        _offset = Mathf.Clamp(_offset + delta, 0f, zoomMaxDistance);
    }

    /// <summary>
    /// COMMON, the only state, is the view that follows the player.
    /// </summary>
    public void SetState(State state)
    {
    }

    void LateUpdate()
    {
        if (_playerControl != null && _playerControl.SharedData.autoRotate)
            _yaw = _playerControl.SharedData.compassHeading;

        float pitchRad = pitch * Mathf.Deg2Rad;
        float yawRad = _yaw * Mathf.Deg2Rad;
        Vector3 back = new Vector3(-Mathf.Sin(yawRad) * Mathf.Cos(pitchRad), Mathf.Sin(pitchRad), -Mathf.Cos(yawRad) * Mathf.Cos(pitchRad));
        CameraTransform.position = transform.position + back * (distance + _offset);
        CameraTransform.rotation = Quaternion.Euler(pitch, _yaw, 0f);
    }
}
