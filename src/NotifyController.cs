using System.Collections.Generic;

/// <summary>
/// Queue of short in-game messages (a lure starts, a creature escapes); Notifies shows them.
/// </summary>
public class NotifyController
{
    private static NotifyController _instance = null;
    private readonly Queue<NotifyData> _queue = new Queue<NotifyData>();

    public static NotifyController Get
    {
        get { return _instance ?? (_instance = new NotifyController()); }
    }

    private NotifyController()
    {
    }

    public void Push(NotifyData data)
    {
        _queue.Enqueue(data);
    }

    /// <summary>
    /// The next message to show, or null.
    /// </summary>
    internal NotifyData Pop()
    {
        return _queue.Count > 0 ? _queue.Dequeue() : null;
    }
}
