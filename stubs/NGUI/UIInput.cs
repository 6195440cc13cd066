// Stand-in for NGUI: UIInput, an input field holding the typed text.
using UnityEngine;

public class UIInput : MonoBehaviour
{
    private string _value = "";

    public string value
    {
        get { return _value; }
        set { _value = value ?? ""; }
    }
}
