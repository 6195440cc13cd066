/*
 * Drives the run/idle animation speed. With the joystick, the speed is 1 whenever the player moved
 * this frame and 0 otherwise. On mobile, each location change starts a run window 2.5 seconds
 * longer than the filter's movement time. The speed eases toward 1 during that window and back
 * toward 0 after it ends.
 */
using UnityEngine;
using ActionStreetMap.Core;
using engine.unity;

public sealed class PlayerAnimationProcess : BaseProcess
{
    private float _timeMovingPlayer = 0;
    private float _currentTimeMovingPlayer = 0;
    private float _currentSpeedAnim = 0;

    public override void Init(ProcessSharedData data)
    {
        base.Init(data);

        _data.rawMovement.CallbackChangeLocation += UpdateGPSPointForMobile;
    }

    public override void Update()
    {
        if (_data.useJoystick)
        {
            UpdateAnimForDesctop();
        }
        else
        {
            UpdateAnimForMobile();
        }

    }

    public void UpdateAnimForDesctop()
    {
        float moveAmount = _data.playerDirection.magnitude;
        float runOrIdle = moveAmount != 0 ? 1 : 0;
        _data.fpController.playerComponents.AnimatorController.SetSpeedRunMoving(runOrIdle);
    }

    public void UpdateAnimForMobile()
    {
        float targetSpeedAnim = 0;
        if (_timeMovingPlayer != 0 && _timeMovingPlayer > _currentTimeMovingPlayer)
        {
            targetSpeedAnim = 1;
            _currentTimeMovingPlayer += Time.deltaTime;
        }

        // Moves about ten frame-times' worth toward the target each frame, so the run blend fades
        // in and out instead of snapping.
        _currentSpeedAnim = Mathf.Lerp(_currentSpeedAnim, targetSpeedAnim, Time.deltaTime * 10);
        _data.fpController.playerComponents.AnimatorController.SetSpeedRunMoving(_currentSpeedAnim);
    }

    public void UpdateGPSPointForMobile(float diffMeters, float diffTime)
    {
        _timeMovingPlayer = _data.rawMovement.TimeMovingSec + 2.5f;
        _currentTimeMovingPlayer = 0;
    }
}
