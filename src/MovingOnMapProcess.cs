/*
 * Moves the player and camera each frame using the shared data. Init records the start position
 * and hooks the filter's location-change callback. On mobile, that callback turns each fix into a
 * map point, tracks walked distance and restarts an easing timer. Update then applies camera input
 * and moves the player: by joystick speed and turn, or by easing toward the latest map point. It
 * reports the position to the map controller at most ten times a second. It also handles taps by
 * raycasting for clickable units, or by placing a tap marker.
 */
using UnityEngine;
using System.Linq;
using ActionStreetMap.Core;
using engine.helpers;
using engine.integrations;
using engine.unity;

public sealed class MovingOnMapProcess : BaseProcess
{
    /// <summary>
    /// Fetched lazily, on the first desktop frame or the first location fix. Until then, mobile
    /// movement and map reports do nothing.
    /// </summary>
    private ASMController _asmController;
    private PlayerCameraController _cameraController;

    private float _nextTimeUpdateCoord;
    private float _timeMovingPlayer = 0;
    private float _currentTimeMovingPlayer = 0;
    private bool _isDown = false;

    private Vector3 _newPlayerPosition = new Vector3();

    /// <summary>
    /// Marks the current touch as not a tap. It is set when the touch began over a window or while
    /// input was blocked, or when the drag turned the camera past the touch sensitivity. A release
    /// with it set is ignored.
    /// </summary>
    private bool _cantTouchThis;

    public override void Init(ProcessSharedData data)
    {
        base.Init(data);

        _newPlayerPosition = _data.fpController.CachedTransform.position;

        _cameraController = _data.fpController.playerComponents.PlayerCameraController;
        _data.rawMovement.CallbackChangeLocation += UpdateGPSPointForMobile;
    }

    public override void Update()
    {
        UpdateCamera();
        if (_data.useJoystick)
        {
            UpdateMovingForDesktop();
        }
        else
        {
            UpdateMovingForMobile();
        }
        ASMUpdateMoving();
        CheckPokemonCollision();
    }

    void UpdateMovingForDesktop()
    {
        var lastPosition = _data.fpController.CachedTransform.position;

        // In joystick mode the filter holds controls, not coordinates: Latitude is the forward
        // distance per frame and Longitude is a yaw in degrees.
        float speed = (float)_data.rawMovement.Latitude;
        float rotation = (float)_data.rawMovement.Longitude;

        var moveForvard = _data.fpController.CachedTransform.forward * speed;


        _data.fpController.CachedTransform.Translate(moveForvard, Space.World);
        _data.fpController.CachedTransform.Rotate(0, rotation, 0, Space.World);

        Vector3 newPosition = _data.fpController.CachedTransform.position;
        _data.mapGPSPlayerPoint.X = newPosition.x;
        _data.mapGPSPlayerPoint.Y = newPosition.z;

        _data.playerDirection = newPosition - lastPosition;

        if (_asmController == null)
        {
            _asmController = ASMController.Get;
            // Desktop mode uses a fixed start map position instead of one taken from a GPS fix.
            _asmController.SetFixedStartMapPosition();
        }
    }

    void UpdateGPSPointForMobile(float diffMeters, float diffTime)
    {
        GeoCoordinate currentGeo = new GeoCoordinate(_data.rawMovement.Latitude, _data.rawMovement.Longitude);

        if (_asmController == null)
        {
            _asmController = ASMController.Get;
            // Any fix that arrives before the map controller exists is dropped entirely, including
            // its walked distance.
            if (_asmController == null) return;
            _asmController.SetStartMapPosition(currentGeo);
        }

        _timeMovingPlayer = _data.rawMovement.TimeMovingSec;
        _currentTimeMovingPlayer = 0;
        _data.mapGPSPlayerPoint = _asmController.GetMapByGeoPosition(currentGeo);

        _diffTime = diffTime;
        _diffMeters = diffMeters;

        UpdateGPSPathForMobile();

    }

    float _diffTime = 0;
    float _diffMeters = 0;
    float _sumMeters = 0;
    void UpdateGPSPathForMobile()
    {
        // A reading that jumped more than 8 meters, or came more than 3 seconds after the last, is
        // not counted as walking.
        if (_diffMeters > 8f || _diffTime > 3f) return;

        _sumMeters += _diffMeters;

        if (_sumMeters > 100f)
        {
            // Distance is credited in whole hundreds: a sum of 230 adds 200, and the leftover 30
            // is discarded when the sum resets.
            UserController.Get.AddMetersWalked((int)(_sumMeters / 100f) * 100);
            IntegrationsManager.Get.SendEvent(IntegrationPersWalkedEvent.Get);
            _sumMeters = 0;
        }
    }

    void UpdateMovingForMobile()
    {
        if (_asmController == null)
        {
            return;
        }
        _newPlayerPosition.x = _data.mapGPSPlayerPoint.X;
        _newPlayerPosition.z = _data.mapGPSPlayerPoint.Y;

        var characterTransform = _data.fpController.CachedTransform;
        _data.playerDirection = _newPlayerPosition - characterTransform.position;

        // A zero duration snaps the player straight to the point, which also avoids dividing by
        // zero in the lerp factor.
        if (_timeMovingPlayer == 0)
        {
            characterTransform.position = new Vector3(_data.mapGPSPlayerPoint.X,
            characterTransform.position.y,
            _data.mapGPSPlayerPoint.Y);
        }
        else
        {
            // The factor grows from 0 toward 1 over _timeMovingPlayer seconds, and Lerp clamps it,
            // so the player lands exactly on the point once that time has passed.
            characterTransform.position = Vector3.Lerp(characterTransform.position,
                _newPlayerPosition,
                _currentTimeMovingPlayer / _timeMovingPlayer);
            _currentTimeMovingPlayer += Time.deltaTime;
        }

        Quaternion newRotation;

        if (_data.playerDirection.sqrMagnitude <= 0.1f)
        {
            newRotation = new Quaternion(0, 0, 0, 1);
        }
        else
        {
            newRotation = Quaternion.LookRotation(_data.playerDirection);
        }

        // When the player is barely moving (squared distance under 0.1), it turns toward the
        // compass heading; otherwise it faces its direction of travel.
        if (_data.playerDirection.sqrMagnitude < 0.1f)
        {
            newRotation = Quaternion.Euler(characterTransform.eulerAngles.x, _data.compassHeading, characterTransform.eulerAngles.z);
        }

        characterTransform.rotation = Quaternion.Lerp(characterTransform.rotation, newRotation, Time.smoothDeltaTime);
    }

    void ASMUpdateMoving()
    {
        if (_data.isInputBlockProcess || Time.time < _nextTimeUpdateCoord)
            return;

        // Limits map position reports to one every 0.1 seconds. While input is blocked, reports
        // are skipped without moving the timer forward.
        _nextTimeUpdateCoord = Time.time + .1f;

        if (_asmController != null)
        {
            _asmController.OnMapPositionChanged(_data.mapGPSPlayerPoint);
        }
    }

    void UpdateCamera()
    {
        if (_data.isInputBlockProcess)
            return;

        if (!_cantTouchThis)
        {
            // Once a drag has turned the camera past the threshold, the flag stays set until the
            // next press resets it.
            _cantTouchThis = Mathf.Abs(_data.camRotation.x) > _data.touchSensivity;
        }

        _cameraController.Rotation(0, -_data.camRotation.x);
        _cameraController.Zoom(_data.camRotation.y);
    }

    private void CheckPokemonCollision()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // Each press resets the flag, so a touch that starts over a window or while input is
            // blocked can't become a tap.
            _cantTouchThis = WindowController.Get.ActiveWindow != null || _data.isInputBlockProcess;

            _isDown = true;

        }
        if (Input.GetMouseButtonUp(0))
        {
            _isDown = false;
            if (_cantTouchThis || !MapScreen.Get.IsActive || CatchScreen.Get.IsActive || WindowController.Get.ActiveWindow != null) return;
            if (UICamera.selectedObject != null)
                return;

            Ray ray = _cameraController.PlayerCamera.ScreenPointToRay(Input.mousePosition);
            var hitMask = (1 << LayerMask.NameToLayer("Quad")) | (1 << LayerMask.NameToLayer("Pokemon")) | (1 << LayerMask.NameToLayer("Trainer"));

            RaycastHit[] hits = Physics.RaycastAll(ray, 100000f, hitMask);
            // The first hit carrying TrainerPoint, PixelMonPoint or ADSPoint gets the click. Hits
            // are checked in the order RaycastAll returns them, which is not sorted by distance.
            for (int i = 0; i < hits.Count(); i++)
            {
                if (hits[i].collider.gameObject.GetComponent<TrainerPoint>() != null)
                {
                    hits[i].collider.gameObject.GetComponent<TrainerPoint>().OnClickPoint();
                    return;
                }
                if (hits[i].collider.gameObject.GetComponent<PixelMonPoint>() != null)
                {
                    hits[i].collider.gameObject.GetComponent<PixelMonPoint>().OnClickPoint();
                    return;
                }
                if (hits[i].collider.gameObject.GetComponent<ADSPoint>() != null)
                {
                    hits[i].collider.gameObject.GetComponent<ADSPoint>().OnClickPoint();
                    return;
                }
            }

            // If no clickable unit was hit, the tap marker moves to the first hit point at a fixed
            // height of 1.1. On first use it is detached from its parent and put on the Player
            // layer.
            if (hits != null && hits.Count() > 0)
            {
                if (_data.fpController.playerComponents.tapPoint.transform.parent != null)
                {
                    _data.fpController.playerComponents.tapPoint.transform.parent = null;
                    NGUITools.SetChildLayer(_data.fpController.playerComponents.tapPoint.transform, LayerMask.NameToLayer("Player"));
                }

                Vector3 tapPosition = hits[0].point;
                tapPosition.y = 1.1f;
                _data.fpController.playerComponents.tapPoint.SetActive(true);
                _data.fpController.playerComponents.tapPoint.transform.position = tapPosition;

                _data.fpController.playerComponents.tapPoint.GetComponent<ParticleSystem>().Play();
            }
        }
    }
}
