// Stand-in for NGUI: UIRoot as a constrained root whose UI height is the manual height at any screen.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
    public int manualHeight = 720;

    public int activeHeight
    {
        get { return manualHeight; }
    }
}
