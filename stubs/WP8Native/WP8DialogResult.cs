// Stand-in for WP8 native (Stan's Assets WP8 Native): WP8DialogResult, how a native popup was closed.
public enum WP8DialogResult
{
    DECLINED,
    NO,
    YES,
}
