// Stand-in for NGUI: UICamera, the UI's event system on the UI root. A finger put down on an active
// widget's box collider selects its object; moved past the touch drag threshold it sends the object
// OnDragStart, then OnDrag(delta in pixels) while it moves, and OnDragEnd when lifted.
using UnityEngine;

public class UICamera : MonoBehaviour
{
    const float TouchDragThreshold = 40f;

    public static GameObject selectedObject { get; set; }

    GameObject _pressed;
    bool _touching, _dragging;
    Vector2 _start, _last;

    void Update()
    {
        if (Input.touchCount == 0)
        {
            if (_dragging && _pressed != null)
                _pressed.SendMessage("OnDragEnd");
            _touching = _dragging = false;
            _pressed = null;
            return;
        }
        Vector2 pos = Input.GetTouch(0).position;
        if (!_touching)
        {
            _touching = true;
            _start = _last = pos;
            selectedObject = _pressed = Hit(pos);
            return;
        }
        if (_pressed == null)
            return;
        if (!_dragging && (pos - _start).magnitude > TouchDragThreshold)
        {
            _dragging = true;
            _pressed.SendMessage("OnDragStart");
        }
        if (_dragging && pos != _last)
            _pressed.SendMessage("OnDrag", pos - _last);
        _last = pos;
    }

    /// <summary>The object of the last enabled box collider under the screen point, in UI root units.</summary>
    GameObject Hit(Vector2 pos)
    {
        float unit = (float)GetComponent<UIRoot>().activeHeight / Screen.height;
        Vector3 world = transform.TransformPoint(new Vector3((pos.x - Screen.width / 2f) * unit, (pos.y - Screen.height / 2f) * unit, 0f));
        GameObject hit = null;
        foreach (var box in FindObjectsOfType<BoxCollider>())
        {
            Vector3 p = box.transform.InverseTransformPoint(world) - box.center;
            if (box.enabled && box.transform.root == transform && Mathf.Abs(p.x) <= box.size.x / 2f && Mathf.Abs(p.y) <= box.size.y / 2f)
                hit = box.gameObject;
        }
        return hit;
    }
}
