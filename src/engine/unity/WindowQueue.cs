namespace engine.unity
{
    public class WindowQueue
    {
        public enum Type
        {
            // Shows over the shown windows; a non-modal one waits while a modal window is shown.
            New,
            // Shows at once over the shown windows.
            Top,
        }
    }
}
