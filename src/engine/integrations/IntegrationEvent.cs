namespace engine.integrations
{
    /// <summary>
    /// Base of the events sent to and from integrations; each subclass is a singleton (Get).
    /// </summary>
    public class IntegrationEvent
    {
        protected IntegrationEvent(IntegrationEventType typeEvent)
        {
            TypeEvent = typeEvent;
        }

        public IntegrationEventType TypeEvent { get; private set; }
    }
}
