/*
 * Shared PURCHASE_INAPP_FAIL event, created lazily. ProductId is stored on the single instance and
 * stays until the next sender overwrites it.
 */
namespace engine.integrations
{
    public sealed class IntegrationEventPurchaseInappFail : IntegrationEvent
    {
        static IntegrationEventPurchaseInappFail _instance;

        public string ProductId;

        private IntegrationEventPurchaseInappFail() : base(IntegrationEventType.PURCHASE_INAPP_FAIL)
        {
        }

        public static IntegrationEventPurchaseInappFail Get
        {
            get { return _instance ?? (_instance = new IntegrationEventPurchaseInappFail()); }
        }
    }
}
