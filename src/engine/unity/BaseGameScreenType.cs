namespace engine.unity
{
    /// <summary>
    /// Screen ids for [ScreenParams].
    /// </summary>
    public enum BaseGameScreenType
    {
        InitScreen,
        PersScreen,
        MapScreen,
        FIGHT,
        KillCamScreen,
        GOLD_BAR,
    }
}
