using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Unity.Controllers;
using engine.controllers;
using engine.data;
using engine.events;
using engine.filesystem;
using engine.helpers;
using engine.helpers.load;
using engine.input;
using engine.network;
using engine.operations;
using engine.system;
using engine.system.threading;
using engine.unity;

namespace engine.integrations
{
    // Abstract base of third-party integrations (FlurryIntegration, PaymentsIntegration): abstract ProcessingEvents() (HashSet<IntegrationEventType> it handles), Init() (bool), OnEvent(IntegrationEvent); protected SendCallback(IntegrationEvent) reports results back to IntegrationsManager listeners.
    public abstract class IIntegration
    {
        public abstract bool Init();
        public abstract HashSet<IntegrationEventType> ProcessingEvents();
        public abstract void OnEvent(IntegrationEvent evnt);
        public void SendCallback(IntegrationEvent evnt) { throw new System.NotImplementedException(); }
    }
}
