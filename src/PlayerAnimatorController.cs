using UnityEngine;

/// <summary>
/// The player avatar's animation. No animator runs headless, so the run blend (0 idle .. 1 running)
/// that would drive it is dropped.
/// </summary>
public class PlayerAnimatorController : MonoBehaviour
{
    public void SetSpeedRunMoving(float speed)
    {
    }
}
