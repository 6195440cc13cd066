// Stand-in for Unity engine: RenderSettings; headless nothing is drawn, the settings are only kept.
namespace UnityEngine
{
    public static class RenderSettings
    {
        public static bool fog { get; set; }
        public static Color fogColor { get; set; }
    }
}
