// Notification shown to the user.
public class NotifyData
{
    public NotifyType type;
    public string text;
}
