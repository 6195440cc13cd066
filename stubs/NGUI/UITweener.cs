// Stand-in for NGUI: UITweener, the base of the tweens. While enabled it plays once from its start
// to its end over duration seconds of game time, then disables itself.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public float duration = 1f;

    private float _factor;

    protected void Update()
    {
        _factor = duration > 0f ? Mathf.Clamp01(_factor + Time.deltaTime / duration) : 1f;
        OnUpdate(_factor);
        if (_factor >= 1f)
            enabled = false;
    }

    public void ResetToBeginning()
    {
        _factor = 0f;
        OnUpdate(_factor);
    }

    protected abstract void OnUpdate(float factor);
}
