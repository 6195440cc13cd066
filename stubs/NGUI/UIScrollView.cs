// Stand-in for NGUI: UIScrollView. Nothing is dragged headless; resetting scrolls back to the top.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
    public UIProgressBar verticalScrollBar;

    public void ResetPosition()
    {
        if (verticalScrollBar != null)
            verticalScrollBar.value = 0f;
    }
}
