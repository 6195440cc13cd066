// Stand-in for the Flurry analytics SDK (namespace Analytics): LogLevel, the SDK's own log verbosity.
namespace Analytics
{
    public enum LogLevel
    {
        None,
    }
}
