/*
 * Provides a per-object event hub for player events. Callers subscribe callbacks for each
 * PlayerEvents value, and the Dispatch helpers raise GPS failure, new Photon player and consumable
 * use events through one BaseEvent. Each event carries an optional EventData holding a single
 * integer.
 */
using System;
using UnityEngine;

using engine.events;
using engine.network.client.lowlevel.events;

public sealed class PlayerStateController : MonoBehaviour
{
    public enum PlayerEvents
    {
        Default,
        NewPhotonPlayerConnected,
        UseConsumables,
        GPS_STATUS_FAILED
    }

    private readonly BaseEvent<EventData> Dispatcher = new BaseEvent<EventData>();

    private PlayerStates CurrentState { get; set; }

    /// <summary>
    /// The type parameter named PlayerEvents hides the nested enum inside this method, so the
    /// method accepts whatever event value the caller supplies and forwards it unchanged.
    /// </summary>
    public void Dispatch<PlayerEvents>(PlayerEvents evnt, EventData arg = null)
    {
        Dispatcher.Dispatch<PlayerEvents>(arg, evnt);
    }

    public void Subscribe(PlayerEvents eventType, Action<EventData> callback)
    {
        // A callback that Contains already reports for this event is not subscribed again.
        if (Dispatcher.Contains<PlayerEvents>(callback, eventType))
        {
            return;
        }
        Dispatcher.Subscribe<PlayerEvents>(callback, eventType);
    }

    public void Unsubscribe(PlayerEvents eventType, Action<EventData> callback)
    {
        // A callback that Contains does not report is ignored instead of being passed to
        // Unsubscribe.
        if (!Dispatcher.Contains<PlayerEvents>(callback, eventType))
        {
            return;
        }
        Dispatcher.Unsubscribe<PlayerEvents>(callback, eventType);
    }

    public void DispatchGPSStatusFailed(LocationServiceStatus status)
    {
        // The LocationServiceStatus is sent as its integer value in intValue.
        Dispatch(PlayerEvents.GPS_STATUS_FAILED, new PlayerStateController.EventData
        {
            intValue = (int)status
        });
    }
    
    public void DispatchNewPhotonPlayerConnected()
    {
        Dispatch(PlayerEvents.NewPhotonPlayerConnected);
    }
    
    public void DispatchUseConsumables(int artikulId)
    {
        Dispatch(PlayerEvents.UseConsumables, new EventData
                 {
                     intValue = artikulId
                 });
    }

    public sealed class EventData
    {
        /// <summary>
        /// Holds the GPS status code or the consumable's artikul id, depending on the event.
        /// </summary>
        public int intValue;
    }
}
