/*
 * Shared AUTH event object, created on the first read of Get; the private constructor makes it the
 * only instance.
 */
namespace engine.integrations
{
    public sealed class IntegrationAuthEvent : IntegrationEvent
    {
        static IntegrationAuthEvent _instance;

        private IntegrationAuthEvent() : base(IntegrationEventType.AUTH)
        {
        }

        public static IntegrationAuthEvent Get
        {
            get { return _instance ?? (_instance = new IntegrationAuthEvent()); }
        }
    }
}
