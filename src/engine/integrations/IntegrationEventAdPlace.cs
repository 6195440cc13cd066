namespace engine.integrations
{
    /// <summary>
    /// Where an ad was asked for; the reward follows it.
    /// </summary>
    public enum IntegrationEventAdPlace
    {
        COMMON,
        MAP_POINT,
        SHOP,
        BANK
    }
}
