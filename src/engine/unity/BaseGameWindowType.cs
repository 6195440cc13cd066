/*
 * Window ids numbered in order from zero, so inserting a member renumbers every member after it.
 */
namespace engine.unity
{
    /// <summary>
    /// Window ids for [GameWindowParams].
    /// </summary>
    public enum BaseGameWindowType
    {
        LoadingWindow,
        FaderWindow,
        MenuWindow,
        BankWindow,
        InventoryWindow,
        IncubatorWindow,
        IncubatorQuestWindow,
        LeaguesWindow,
        FarmWindow,
        CatchResultWindow,
        FightResultWindow,
        CheatPanel,
    }
}
