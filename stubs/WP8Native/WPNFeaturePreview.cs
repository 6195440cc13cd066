// Stand-in for WP8 native (Stan's Assets WP8 Native): WPNFeaturePreview, base of the plug-in's preview scripts.
public class WPNFeaturePreview : UnityEngine.MonoBehaviour
{
}
