using UnityEngine;

/// <summary>
/// Lays out the active children in a row, left to right in child order, by their widgets' widths
/// and centred on this object.
/// </summary>
public class ObjectHorizontalPositioner : MonoBehaviour
{
    public float spacing = 10f;

    public void ForceUpdate()
    {
        float total = -spacing;
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform child = transform.GetChild(i);
            if (child.gameObject.activeSelf)
                total += GetWidth(child) + spacing;
        }

        float x = -total / 2f;
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform child = transform.GetChild(i);
            if (!child.gameObject.activeSelf)
                continue;

            float width = GetWidth(child);
            Vector3 position = child.localPosition;
            position.x = x + width / 2f;
            child.localPosition = position;
            x += width + spacing;
        }
    }

    private static float GetWidth(Transform child)
    {
        UIWidget widget = child.GetComponent<UIWidget>();
        return widget != null ? widget.width : 0f;
    }
}
