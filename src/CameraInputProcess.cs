/*
 * Turns virtual-axis input into the shared camRotation each frame, and MovingOnMapProcess then
 * applies it to the camera. The size of the rotation is the length of the touch drag. Its sign
 * comes from whether the touch circles clockwise or counter-clockwise around the player's
 * on-screen position, so dragging around the character spins the camera. Zoom is the zoom axis
 * value negated.
 */
using UnityEngine;
using ActionStreetMap.Core;
using engine.helpers;
using engine.input;

public sealed class CameraInputProcess : BaseProcess
{
    private VirtualInputAxis _axisDeltaRotateX;
    private VirtualInputAxis _axisDeltaZoom;

    private float _oldAngle;

    public override void Init(ProcessSharedData data)
    {
        base.Init(data);

        _axisDeltaRotateX = VirtualInputController.RegisterVirtualAxis(new VirtualInputAxis((int)InputAxis.CAMERA_DELTA_ROTATE_X));
        _axisDeltaZoom = VirtualInputController.RegisterVirtualAxis(new VirtualInputAxis((int)InputAxis.CAMERA_DELTA_ZOOM));
    }

    public override void Update()
    {
        UpdateCameraRotation();
        UpdateCameraZoom();
    }

    private void UpdateCameraRotation()
    {
        Vector3 characterScreenPoint = _data.fpController.playerComponents.PlayerCameraController.PlayerCamera.WorldToScreenPoint(_data.fpController.CachedTransform.position);
        characterScreenPoint.z = 0;
        characterScreenPoint *= _data.screenAspect;
        characterScreenPoint -= _data.centerScreen;

        _data.playerScreenPosition = characterScreenPoint;

        Vector3 newPosition = _axisDeltaRotateX.Position;
        newPosition *= _data.screenAspect;
        newPosition -= _data.centerScreen;

        Vector3 difference = newPosition - characterScreenPoint;

        // Gives the touch's angle around the player; Atan2 returns -180..180 degrees, and adding
        // 180 shifts it into 0..360.
        float newAngle = Mathf.Atan2(difference.x, difference.y) * Mathf.Rad2Deg + 180;

        float rotateDirection;
        // These two branches handle crossing the 0/360 seam: an old angle of 350 and a new one of
        // 10 count as increasing (+1), not as the raw difference of -340.
        if (newAngle < 90 && _oldAngle > 270)
        {
            rotateDirection = 1;
        }
        else if (newAngle > 270 && _oldAngle < 90)
        {
            rotateDirection = -1;
        }
        else
        {
            rotateDirection = Mathf.Sign(newAngle - _oldAngle);
        }
        _oldAngle = newAngle;
        _data.camRotation.x = _axisDeltaRotateX.DeltaPosition.magnitude * rotateDirection;
    }

    private void UpdateCameraZoom()
    {
        _data.camRotation.y = -_axisDeltaZoom.AxisValue;
    }
}
