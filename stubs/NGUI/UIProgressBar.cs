// Stand-in for NGUI: UIProgressBar, holding its value clamped to 0..1.
using UnityEngine;

public class UIProgressBar : MonoBehaviour
{
    private float _value = 1f;

    public float value
    {
        get { return _value; }
        set { _value = Mathf.Clamp01(value); }
    }
}
