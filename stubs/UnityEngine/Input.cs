// Stand-in for the Unity engine: Input. Nothing is read from devices: the host or a test sets the
// touches, mouse position and buttons, keys, axes, location and compass. A button or key changed
// between frames reads as pressed/released (GetMouseButtonDown/Up, GetKeyUp) during the next frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        static readonly bool[] _held = new bool[3], _down = new bool[3], _up = new bool[3];
        static readonly HashSet<KeyCode> _keys = new HashSet<KeyCode>(), _keysUp = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> _axes = new Dictionary<string, float>();

        public static Vector3 mousePosition { get; set; }
        public static Touch[] touches { get; set; } = new Touch[0];
        public static int touchCount { get { return touches.Length; } }
        public static Touch GetTouch(int index) { return touches[index]; }
        public static Compass compass { get; private set; } = new Compass();
        public static LocationService location { get; private set; } = new LocationService();

        /// <summary>
        /// An axis never set gives 0 here, unlike Unity, which throws when the axis name is not set
        /// up in the Input Manager.
        /// </summary>
        public static float GetAxis(string axisName) { return _axes.TryGetValue(axisName, out var value) ? value : 0f; }
        public static void SetAxis(string axisName, float value) { _axes[axisName] = value; }

        public static bool GetMouseButton(int button) { return _held[button]; }
        public static bool GetMouseButtonDown(int button) { return _down[button]; }
        public static bool GetMouseButtonUp(int button) { return _up[button]; }

        public static void SetMouseButton(int button, bool pressed)
        {
            if (_held[button] == pressed)
                return;
            _held[button] = pressed;
            (pressed ? _down : _up)[button] = true;
        }

        public static bool GetKeyUp(KeyCode key) { return _keysUp.Contains(key); }

        public static void SetKey(KeyCode key, bool pressed)
        {
            if (pressed)
                _keys.Add(key);
            else if (_keys.Remove(key))
                _keysUp.Add(key);
        }

        internal static void EndFrame()
        {
            System.Array.Clear(_down);
            System.Array.Clear(_up);
            _keysUp.Clear();
        }

        internal static void Reset()
        {
            EndFrame();
            System.Array.Clear(_held);
            _keys.Clear();
            _axes.Clear();
            mousePosition = Vector3.zero;
            touches = new Touch[0];
            compass = new Compass();
            location = new LocationService();
        }
    }
}
