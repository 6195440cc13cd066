// Stand-in for Unity engine: QualitySettings; headless nothing is drawn, the setting is only kept.
namespace UnityEngine
{
    public static class QualitySettings
    {
        public static int vSyncCount { get; set; }
    }
}
