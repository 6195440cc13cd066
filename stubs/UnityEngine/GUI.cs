// Stand-in for Unity engine: immediate-mode GUI, drawn in OnGUI once a frame; nothing is drawn headless.
// A button is pressed by the mouse button released over it (the host's touch).
namespace UnityEngine
{
    public static class GUI
    {
        public static Color color { get; set; } = Color.white;

        /// <summary>True in the frame the mouse button is released inside position (GUI's y runs down from the top of the screen).</summary>
        public static bool Button(Rect position, string text)
        {
            float x = Input.mousePosition.x, y = Screen.height - Input.mousePosition.y;
            return Input.GetMouseButtonUp(0) && x >= position.x && x < position.x + position.width
                && y >= position.y && y < position.y + position.height;
        }
    }
}
