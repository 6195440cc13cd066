using System;
using System.Collections.Generic;

using engine.events;
using engine.integrations;

/// <summary>
/// Holds one instance of every IIntegration in the game, routes events to the integrations that
/// process their type, and passes the integrations' answers to the listeners of that type.
/// </summary>
public sealed class IntegrationsManager
{
    #region singleton
    private static IntegrationsManager _instance = null;
    private IntegrationsManager() { }

    public static IntegrationsManager Get
    {
        get { return _instance ?? (_instance = new IntegrationsManager()); }
    }
    #endregion

    private List<IIntegration> _integrations = new List<IIntegration>();
    private Listeners<Action<IIntegration, IntegrationEvent>> _listeners = new Listeners<Action<IIntegration, IntegrationEvent>>();

    /// <summary>
    /// Creates and inits each integration not yet running; one whose Init fails marks the app's
    /// init as failed and is tried again on the next Init.
    /// </summary>
    public void Init()
    {
        foreach (Type type in typeof(IIntegration).Assembly.GetTypes())
        {
            if (type.IsAbstract || !type.IsSubclassOf(typeof(IIntegration)) || _integrations.Exists(integration => integration.GetType() == type))
                continue;

            IIntegration integration = (IIntegration)Activator.CreateInstance(type);
            if (integration.Init())
                _integrations.Add(integration);
            else
                AppController.Get.InitAppComponentFail();
        }
    }

    public void SendEvent(IntegrationEvent evnt)
    {
        foreach (IIntegration integration in _integrations.ToArray())
        {
            if (integration.ProcessingEvents().Contains(evnt.TypeEvent))
                integration.OnEvent(evnt);
        }
    }

    public void AddListener(IntegrationEventType eventType, Action<IIntegration, IntegrationEvent> callback)
    {
        _listeners.Add(eventType, callback);
    }

    public void RemoveListener(IntegrationEventType eventType, Action<IIntegration, IntegrationEvent> callback)
    {
        _listeners.Remove(eventType, callback);
    }

    /// <summary>
    /// Listeners may subscribe and unsubscribe while they are called (see Listeners).
    /// </summary>
    internal void SendCallback(IIntegration integration, IntegrationEvent evnt)
    {
        _listeners.Invoke(evnt.TypeEvent, callback => callback(integration, evnt));
    }
}
