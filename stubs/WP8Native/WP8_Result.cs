// Stand-in for WP8 native (Stan's Assets WP8 Native): WP8_Result, the outcome of a native call.
public class WP8_Result
{
    public WP8_Result(bool isSuccess) { IsSucceeded = isSuccess; }

    public bool IsSucceeded { get; private set; }
}
