namespace engine.events
{
    /// <summary>
    /// Event type of DependSceneEvent dispatched before the game reloads scene "Init".
    /// </summary>
    public class ReloadGameEvent
    {
    }
}
