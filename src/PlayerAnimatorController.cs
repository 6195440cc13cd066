using UnityEngine;

/// <summary>
/// The player avatar's animation. No animator runs headless, so the component keeps the run blend
/// (0 idle .. 1 running) that would drive it.
/// </summary>
public class PlayerAnimatorController : MonoBehaviour
{
    private float _speedRunMoving;

    public void SetSpeedRunMoving(float speed)
    {
        _speedRunMoving = Mathf.Clamp01(speed);
    }
}
