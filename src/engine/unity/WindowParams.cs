namespace engine.unity
{
    /// <summary>
    /// How WindowController shows a window (see WindowController).
    /// </summary>
    public class WindowParams
    {
        public bool needFader;
        public bool allowTouchOutside;
        public bool isModal;
        public WindowQueue.Type queueType;
    }
}
