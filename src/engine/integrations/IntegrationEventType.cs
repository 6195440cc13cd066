/*
 * Kinds of integration event; each sealed event class passes one of them to its base constructor.
 */
namespace engine.integrations
{
    public enum IntegrationEventType
    {
        AUTH,
        METERS_WALKED,
        POKEMON_CAUGHT,
        TRAINER_FIGHT,
        PURCHASE_INAPP,
        PURCHASE_INAPP_COMPLETE,
        PURCHASE_INAPP_FAIL,
        SHOW_AD,
        SHOW_AD_COMPLETE
    }
}
