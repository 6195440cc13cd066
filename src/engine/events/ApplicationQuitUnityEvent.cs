namespace engine.events
{
    /// <summary>
    /// Event type of DependSceneEvent dispatched when the application quits.
    /// </summary>
    public class ApplicationQuitUnityEvent
    {
    }
}
