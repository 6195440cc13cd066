// Stand-in for NGUI: UICamera. The selected object is the UI object last pressed; the host sets it.
using UnityEngine;

public class UICamera : MonoBehaviour
{
    public static GameObject selectedObject { get; set; }
}
