namespace engine.events
{
    /// <summary>
    /// Loading progress (0..100) and message; senders fill and dispatch the shared CacheEvent.
    /// </summary>
    public class LoadingProgressEventArgs
    {
        public float progress;
        public string message;

        public static LoadingProgressEventArgs CacheEvent { get; } = new LoadingProgressEventArgs();
    }
}
