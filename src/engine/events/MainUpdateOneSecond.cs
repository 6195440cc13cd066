namespace engine.events
{
    /// <summary>
    /// Event type of DependSceneEvent dispatched once a second by UpdateEventDispatcher.
    /// </summary>
    public class MainUpdateOneSecond
    {
    }
}
