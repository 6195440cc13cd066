// Stand-in for NGUI: UIButton. Enabled state is the component's enabled flag (no collider here).
using UnityEngine;

public class UIButton : MonoBehaviour
{
    public bool isEnabled
    {
        get { return enabled; }
        set { enabled = value; }
    }
}
