namespace engine.unity
{
    public class WindowQueue
    {
        public enum Type
        {
            // Waits until no window is shown.
            New,
            // Shows at once over the shown windows.
            Top,
        }
    }
}
