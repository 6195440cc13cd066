/*
 * Sole TRAINER_FIGHT event object, made on the first read of Get and shared by every sender
 * afterwards.
 */
namespace engine.integrations
{
    public sealed class IntegrationTrainerFightEvent : IntegrationEvent
    {
        static IntegrationTrainerFightEvent _instance;

        private IntegrationTrainerFightEvent() : base(IntegrationEventType.TRAINER_FIGHT)
        {
        }

        public static IntegrationTrainerFightEvent Get
        {
            get { return _instance ?? (_instance = new IntegrationTrainerFightEvent()); }
        }
    }
}
