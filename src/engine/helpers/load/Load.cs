namespace engine.helpers.load
{
    /// <summary>
    /// Target of KeyboardManager's `using Load = engine.helpers.load.Load;`, which nothing uses.
    /// </summary>
    public class Load
    {
    }
}
