namespace engine.unity
{
    /// <summary>
    /// Base of the game's windows.
    /// </summary>
    public class BaseGameWindow : BaseWindow
    {
    }
}
