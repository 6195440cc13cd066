namespace engine.unity
{
    /// <summary>
    /// Full-screen state of the game; ScreenController.ShowScreen releases the active screen and
    /// inits the next one.
    /// </summary>
    public class BaseGameScreen
    {
        public bool IsActive { get; internal set; }

        public virtual void Init()
        {
        }

        public virtual void Release()
        {
        }
    }
}
