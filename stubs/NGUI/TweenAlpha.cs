// Stand-in for NGUI: TweenAlpha, tweens the alpha of the UIWidget on its object.
public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    protected override void OnUpdate(float factor)
    {
        UIWidget widget = GetComponent<UIWidget>();
        if (widget != null)
            widget.alpha = from + (to - from) * factor;
    }
}
