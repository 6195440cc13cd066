/*
 * Shared PURCHASE_INAPP event, created lazily. ProductId lives on the one instance, so each sender
 * overwrites the value the previous sender left.
 */
namespace engine.integrations
{
    public sealed class IntegrationEventPurchaseInapp : IntegrationEvent
    {
        static IntegrationEventPurchaseInapp _instance;

        public string ProductId;

        private IntegrationEventPurchaseInapp() : base(IntegrationEventType.PURCHASE_INAPP)
        {
        }

        public static IntegrationEventPurchaseInapp Get
        {
            get { return _instance ?? (_instance = new IntegrationEventPurchaseInapp()); }
        }
    }
}
