// Stand-in for NGUI: UIGrid, lays out its active children left to right in one row of cells (NGUI's
// horizontal grid with no line limit).
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    public float cellWidth = 200f;

    public void Reposition()
    {
        List<Transform> list = NGUITools.ActiveChildren(transform);
        for (int i = 0; i < list.Count; ++i)
            list[i].localPosition = new Vector3(cellWidth * i, 0f, list[i].localPosition.z);
    }
}
