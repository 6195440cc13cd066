/*
 * Sole METERS_WALKED event object, created lazily on first access; its private constructor keeps
 * it the only instance.
 */
namespace engine.integrations
{
    public sealed class IntegrationPersWalkedEvent : IntegrationEvent
    {
        static IntegrationPersWalkedEvent _instance;

        private IntegrationPersWalkedEvent() : base(IntegrationEventType.METERS_WALKED)
        {
        }

        public static IntegrationPersWalkedEvent Get
        {
            get { return _instance ?? (_instance = new IntegrationPersWalkedEvent()); }
        }
    }
}
