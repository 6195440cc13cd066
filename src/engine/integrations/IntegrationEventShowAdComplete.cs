/*
 * Single SHOW_AD_COMPLETE event, created on first access and then reused; no other instance can be
 * made, because the constructor is private.
 */
namespace engine.integrations
{
    public sealed class IntegrationEventShowAdComplete : IntegrationEvent
    {
        static IntegrationEventShowAdComplete _instance;

        private IntegrationEventShowAdComplete() : base(IntegrationEventType.SHOW_AD_COMPLETE)
        {
        }

        public static IntegrationEventShowAdComplete Get
        {
            get { return _instance ?? (_instance = new IntegrationEventShowAdComplete()); }
        }
    }
}
