// Stand-in for NGUI: TweenAlpha, tweens the alpha of the UIRect on its object.
using UnityEngine;

public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    protected override void OnUpdate(float factor)
    {
        UIRect rect = GetComponent<UIRect>();
        if (rect != null)
            rect.alpha = from + (to - from) * factor;
    }
}
