// Stand-in for NGUI: UIRect, the base of the widgets.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    public abstract float alpha { get; set; }

    public Transform cachedTransform
    {
        get { return transform; }
    }
}
