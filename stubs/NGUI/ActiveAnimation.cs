// Stand-in for NGUI: ActiveAnimation, the helper component that plays an Animation clip in a direction.
using UnityEngine;
using AnimationOrTween;

public class ActiveAnimation : MonoBehaviour
{
    // Plays the clip forward on the animation's object, adding the helper there as NGUI does.
    public static ActiveAnimation Play(Animation anim, string clipName, Direction playDirection)
    {
        ActiveAnimation aa = anim.GetComponent<ActiveAnimation>();
        if (aa == null)
            aa = anim.gameObject.AddComponent<ActiveAnimation>();
        anim.Play(clipName);
        return aa;
    }
}
