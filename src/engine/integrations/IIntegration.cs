using System.Collections.Generic;

namespace engine.integrations
{
    /// <summary>
    /// A third-party integration. IntegrationsManager creates one of each subclass, calls Init
    /// once (false marks the app's init as failed) and passes it the events of the types that
    /// ProcessingEvents lists; SendCallback answers the manager's listeners.
    /// </summary>
    public abstract class IIntegration
    {
        public abstract HashSet<IntegrationEventType> ProcessingEvents();

        public abstract bool Init();

        public abstract void OnEvent(IntegrationEvent evnt);

        protected void SendCallback(IntegrationEvent evnt)
        {
            IntegrationsManager.Get.SendCallback(this, evnt);
        }
    }
}
