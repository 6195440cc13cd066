namespace engine.events
{
    /// <summary>
    /// Event type of the loading-progress channel (DependSceneEvent with LoadingProgressEventArgs).
    /// </summary>
    public class LoadingProgressEvent
    {
    }
}
