// Kinds of notifications.
public enum NotifyType
{
    LURE_START,
    PIXEMON_ESCAPE,
}
