/*
 * Feeds the shared GPSKalmanFilter from the device location service, or from the two move axes
 * when useJoystick is set. Init registers the axes and starts the location and compass services,
 * and Destroy stops them. On a location failure it shows a message window whose confirm action
 * restarts the services.
 */
using UnityEngine;
using ActionStreetMap.Core;
using engine.helpers;
using engine.input;
using engine.integrations;
using engine.unity;

public sealed class GPSInputProcess : BaseProcess
{
    private VirtualInputAxis _axisMoveX;
    private VirtualInputAxis _axisMoveY;

    private float _nextStartGpsServices;
    private bool _isGpsInited;


    public override void Init(ProcessSharedData data)
    {
        base.Init(data);

        _axisMoveX = VirtualInputController.RegisterVirtualAxis(new VirtualInputAxis((int)InputAxis.PLAYER_MOVE_X));
        _axisMoveX.Update(0, 1);
        _axisMoveY = VirtualInputController.RegisterVirtualAxis(new VirtualInputAxis((int)InputAxis.PLAYER_MOVE_Y));
        _axisMoveY.Update(0, 1);

        StartGPS();
    }

    public override void Update()
    {
        if (_data.useJoystick)
        {
            UpdateMove();
        }
        else
        {
            UpdateGPS();

        }
    }

    public override void Destroy()
    {
        StopGPS();
    }

    void StartGPS()
    {
        Input.location.Start(10, 10);
        Input.compass.enabled = true;
        _isGpsInited = false;
        // Sets a grace period: while the service reports Initializing, UpdateGPS skips frames
        // until this time has passed. After that, a still-initializing service falls through to
        // the normal path.
        _nextStartGpsServices = Time.time + 10f;
    }

    void StopGPS()
    {
        Input.location.Stop();
        Input.compass.enabled = false;
    }


    void UpdateGPS()
    {
        if (Input.location.status == LocationServiceStatus.Initializing && _isGpsInited == false)
        {
            if (_nextStartGpsServices < Time.time)
            {
                _isGpsInited = true;
            }
            return;
        }

        if (Input.location.isEnabledByUser == false
            || Input.location.status == LocationServiceStatus.Stopped
            || Input.location.status == LocationServiceStatus.Failed)
        {
            // Only one error window is open at a time, and the failure is not dispatched again
            // while it is showing.
            if (MessageWindow.IsShowWindow) return;
            _data.fpController.playerComponents.playerStateController.DispatchGPSStatusFailed(Input.location.status);
            MessageWindow.Show(new MessageWindowParams("Error GPS Status: " + Input.location.status, string.Empty, string.Empty, () =>
            {
                StartGPS();
            }, "Ok", null, "CANCEL"));
            return;
        }
        _data.rawMovement.ProcessLocationInfoForMobile(Input.location.lastData);
    }

    void UpdateMove()
    {
        // In joystick mode, MovingOnMapProcess reads the filter's Latitude and Longitude as
        // forward speed and yaw per frame, so these scaled axis values act as movement controls
        // rather than coordinates.
        _data.rawMovement.ProcessLocationInfoForDesktop(_axisMoveX.AxisValue * 6, _axisMoveY.AxisValue * 15);
    }
}
