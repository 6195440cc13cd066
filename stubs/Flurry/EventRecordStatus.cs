// Stand-in for the Flurry analytics SDK (namespace Analytics): EventRecordStatus, the answer to LogEvent.
namespace Analytics
{
    public enum EventRecordStatus
    {
        Recorded,
    }
}
