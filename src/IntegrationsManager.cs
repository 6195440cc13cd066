using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using engine.integrations;

// Global-namespace singleton hub for IIntegration objects: Init() creates/initialises integrations, SendEvent(IntegrationEvent) routes to integrations that process its type, AddListener/RemoveListener(IntegrationEventType, Action<IIntegration, IntegrationEvent>) for results sent with SendCallback.
public class IntegrationsManager
{
    public static IntegrationsManager Get { get; set; }
    public void AddListener(IntegrationEventType eventType, Action<IIntegration, IntegrationEvent> callback) { throw new System.NotImplementedException(); }
    public void Init() { throw new System.NotImplementedException(); }
    public void RemoveListener(IntegrationEventType eventType, Action<IIntegration, IntegrationEvent> callback) { throw new System.NotImplementedException(); }
    public void SendEvent(IntegrationEvent evnt) { throw new System.NotImplementedException(); }
}
