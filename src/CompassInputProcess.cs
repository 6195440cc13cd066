/*
 * Produces a smoothed compass heading in the shared data. In the editor it reads the controller's
 * compassHeading field; on a device it reads the true heading. Changes are gathered into an
 * unbounded running heading, and each frame the output eases toward it. Any camera rotation this
 * frame turns off auto-rotate and resyncs every heading value to the camera's yaw.
 */
using UnityEngine;
using ActionStreetMap.Core;
using engine.helpers;

public sealed class CompassInputProcess : BaseProcess
{
    private float _compass;
    private float _lastCompass;
    private float _lastCompassLerp;

    private float _compassAverage;
    private float _compassAverageTime;
    private int _compassAverageCount;

    public override void Init(ProcessSharedData data)
    {
        base.Init(data);

        _compass = (Application.isEditor) ? _data.fpController.compassHeading : Input.compass.trueHeading;
        _lastCompass = _compass;
        _lastCompassLerp = _compass;
    }

    public override void Update()
    {
        if (Mathf.Abs(_data.camRotation.x) > 0.01f)
        {
            _data.fpController.autoRotate = false;
            _lastCompass = _data.fpController.playerComponents.PlayerCameraController.CameraTransform.eulerAngles.y;
            _compass = _lastCompass;
            _lastCompassLerp = _lastCompass;
        }

        float newHeading = (Application.isEditor) ? _data.fpController.compassHeading : Input.compass.trueHeading;
        // The difference is measured against the last accepted reading, so slow drift is not lost:
        // it builds up until it passes 10 degrees and is then applied all at once.
        float headingDifference = Mathf.Abs(newHeading - _lastCompass);

        float directionValue = Mathf.Sign(newHeading - _lastCompass);

        if (headingDifference > 10)
        {
            // Over 180 degrees is taken as a wrap: old 350 and new 5 differ by 345, giving +15
            // instead of -345.
            float direction = (headingDifference > 180) ? -directionValue * (360 - headingDifference) : directionValue * headingDifference;
            _compass += direction;
            _lastCompass = newHeading;
        }

        _lastCompassLerp = Mathf.Lerp(_lastCompassLerp, _compass, Time.smoothDeltaTime * 3f);

        _data.compassHeading = _lastCompassLerp;
        _data.autoRotate = _data.fpController.autoRotate;
    }
}
