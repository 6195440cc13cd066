// Stand-in for NGUI: UIWidget, a rectangle of the UI with a size and a colour whose alpha is the
// widget's alpha.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color { get; set; } = Color.white;
    public int width { get; set; } = 100;
    public int height { get; set; } = 100;

    public float alpha
    {
        get { return color.a; }
        set { Color c = color; c.a = value; color = c; }
    }

    public Transform cachedTransform
    {
        get { return transform; }
    }

    // Fits the object's box collider to the widget's size, as NGUI does.
    public void ResizeCollider()
    {
        BoxCollider box = GetComponent<BoxCollider>();
        if (box != null)
            box.size = new Vector3(width, height, 0f);
    }
}
