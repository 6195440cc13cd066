// Stand-in for NGUI: UITable, lays out its active children sorted by name in rows of `columns`
// (0: one row), each column as wide and each row as high as its largest child widget, with padding
// around every cell.
using System.Collections.Generic;
using UnityEngine;

public class UITable : MonoBehaviour
{
    public int columns;
    public Vector2 padding;

    public void Reposition()
    {
        List<Transform> list = NGUITools.ActiveChildren(transform);
        list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
        int cols = columns > 0 ? columns : Mathf.Max(list.Count, 1);
        float[] widths = new float[cols];
        float[] heights = new float[(list.Count + cols - 1) / cols];
        for (int i = 0; i < list.Count; ++i)
        {
            UIWidget w = list[i].GetComponent<UIWidget>();
            if (w == null)
                continue;
            Vector3 scale = list[i].localScale;
            widths[i % cols] = System.Math.Max(widths[i % cols], w.width * scale.x);
            heights[i / cols] = System.Math.Max(heights[i / cols], w.height * scale.y);
        }
        float x = 0f;
        float y = 0f;
        for (int i = 0; i < list.Count; ++i)
        {
            Transform t = list[i];
            t.localPosition = new Vector3(x + padding.x, -(y + padding.y), t.localPosition.z);
            x += widths[i % cols] + padding.x * 2f;
            if ((i + 1) % cols == 0)
            {
                x = 0f;
                y += heights[i / cols] + padding.y * 2f;
            }
        }
    }
}
