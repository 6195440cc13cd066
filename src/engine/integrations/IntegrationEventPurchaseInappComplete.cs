/*
 * Shared PURCHASE_INAPP_COMPLETE event, created on first use. Its four fields sit on the one
 * instance, so a sender must set all of them, or values from an earlier purchase remain.
 */
namespace engine.integrations
{
    public sealed class IntegrationEventPurchaseInappComplete : IntegrationEvent
    {
        static IntegrationEventPurchaseInappComplete _instance;

        public string ProductId;
        public string TransactionId;
        public string ActualPrice;
        public string CurrencyCode;

        private IntegrationEventPurchaseInappComplete() : base(IntegrationEventType.PURCHASE_INAPP_COMPLETE)
        {
        }

        public static IntegrationEventPurchaseInappComplete Get
        {
            get { return _instance ?? (_instance = new IntegrationEventPurchaseInappComplete()); }
        }
    }
}
