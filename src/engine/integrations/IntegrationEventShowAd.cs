/*
 * Single SHOW_AD event object, built on the first read of Get; the private constructor rules out
 * any other instance.
 */
namespace engine.integrations
{
    public sealed class IntegrationEventShowAd : IntegrationEvent
    {
        static IntegrationEventShowAd _instance;

        private IntegrationEventShowAd() : base(IntegrationEventType.SHOW_AD)
        {
        }

        public static IntegrationEventShowAd Get
        {
            get { return _instance ?? (_instance = new IntegrationEventShowAd()); }
        }
    }
}
