// Stand-in for Unity engine: Cursor; headless there is no pointer to show, only its settings.
namespace UnityEngine
{
    public static class Cursor
    {
        public static bool visible { get; set; } = true;
        public static CursorLockMode lockState { get; set; }
    }
}
