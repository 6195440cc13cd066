// Stand-in for the Unity engine: Screen; the host or a test sets the size of the headless screen.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get; set; } = 1080;
        public static int height { get; set; } = 1920;
        public static float dpi { get; set; } = 160f;
    }
}
