namespace engine.unity
{
    /// <summary>
    /// Base of the parameters a window is shown with (BaseWindow.ShowParams).
    /// </summary>
    public class WindowShowParameters
    {
    }
}
