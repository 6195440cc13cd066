// Stand-in for Unity engine: immediate-mode GUI; headless there is no GUI input, so no button is ever pressed.
namespace UnityEngine
{
    public static class GUI
    {
        public static Color color { get; set; } = Color.white;

        public static bool Button(Rect position, string text) { return false; }
    }
}
