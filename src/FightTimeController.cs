/*
 * Keeps scheduled fight time points, shares them between clients through the room's custom
 * properties, and announces each one through a static event dispatcher once its start time has
 * passed. The master client computes absolute times and writes them into the room, while other
 * clients, or a master that finds values already stored, read them back. Init hooks Update to the
 * engine's MainUpdateOneSecond event, and StartDispatch must then be called before Update
 * dispatches anything. Each dispatched point is removed, so it fires once, and StopDispatch and
 * Release drop every pending point.
 */
using ExitGames.Client.Photon;
using System;
using System.Collections.Generic;
using UnityEngine;
using engine.events;
using engine.helpers;

public sealed class FightTimeController
{
    #region CONSTANT
	/// <summary>
	/// Suffixes appended to an EventType name to form room property keys, such as EndRace_start.
	/// The matchmaking code presets the same keys to 0.
	/// </summary>
	public static readonly string keyStart = "_start";
	public static readonly string keyEnd   = "_end";
    #endregion

    #region ENUM

    /// <summary>
    /// Start and end are absolute values on the engine.helpers.Utility.Time clock, not offsets.
    /// </summary>
    [Serializable]
    public sealed class TimePointData
    {
        public EventType typePoint;
        public double startTime;
        public double endTime;

        public TimePointData(EventType typePoint, double startTime, double endTime)
        {
            this.typePoint  = typePoint;
            this.startTime  = startTime;
            this.endTime = endTime;
           
        }

        /// <summary>
        /// The comparison is strictly greater, so a point fires on the first check after its start
        /// time, not at it.
        /// </summary>
        public bool IsStartTime
        {
            get { return engine.helpers.Utility.Time > startTime; }
        }
    }

    public enum EventType
    {
        EndFreeze,
        EndRace,
    }

    #endregion

    #region VARIABLES

    /// <summary>
    /// Static, so subscribers are shared by all instances and can subscribe before any instance
    /// exists.
    /// </summary>
    private static readonly BaseEvent<TimePointData> _dispatcher = new BaseEvent<TimePointData>();

    private bool                                     _canDispatchTimePoint = false;
    private Dictionary<EventType, TimePointData>     _allTimePoints        = new Dictionary<EventType, TimePointData>();

    /// <summary>
    /// Scratch list reused on each tick to avoid allocating. The capacity of 30 is an initial size,
    /// not a limit.
    /// </summary>
    private List<EventType> _needRemoveTimePoint = new List<EventType>(30);

    /// <summary>
    /// Returns the EndRace end time, or 0 when no EndRace point is held, which is also the case
    /// after it has fired and been removed.
    /// </summary>
    public double TimeToEndRace
	{
		get
		{
			TimePointData endPointData = null;
			_allTimePoints.TryGetValue(EventType.EndRace, out endPointData);
			return endPointData == null ? 0.0 : endPointData.endTime;
		}
	}

    #endregion
    #region METHODS

    public void Init()
    {
        _allTimePoints.Clear();
        Subscribe();
    }

    public void Release()
    {
        Unsubscribe();
        _allTimePoints.Clear();
    }

    /// <summary>
    /// Due keys are collected first and removed after the loop, because removing from a Dictionary
    /// while enumerating it throws.
    /// </summary>
    private void Update()
    {
        if (_canDispatchTimePoint)
        {
            _needRemoveTimePoint.Clear();

            foreach (var item in _allTimePoints)
            {
                if (item.Value.IsStartTime)
                {
                    Dispatch(item.Value.typePoint, item.Value);
                    _needRemoveTimePoint.Add(item.Key);
                }  
            }

            for (int i = 0; i < _needRemoveTimePoint.Count; ++i)
            {
                _allTimePoints.Remove(_needRemoveTimePoint[i]);
            }
        }
    }

    public void StartDispatch()
    {
        _canDispatchTimePoint = true;
    }

    public void StopDispatch()
    {
        _canDispatchTimePoint = false;
        // Clearing means points registered earlier will not fire after a later StartDispatch. They
        // must be registered again.
        _allTimePoints.Clear();
    }

    private void Subscribe()
    {
        DependSceneEvent<engine.events.MainUpdateOneSecond>.GlobalSubscribe(Update,false);
    }

    private void Unsubscribe()
    {
        DependSceneEvent<engine.events.MainUpdateOneSecond>.GlobalUnsubscribe(Update);
    }

    /// <summary>
    /// Inside these three methods the type parameter named EventType hides the nested enum, so
    /// whatever value the caller passes is used as the dispatcher key.
    /// </summary>
    public static void Dispatch<EventType>(EventType evnt, TimePointData arg = null)
    {
        _dispatcher.Dispatch(arg, evnt);
    }

    /// <summary>
    /// The Contains check keeps the same handler from being added twice for one key.
    /// </summary>
    public static void Subscribe<EventType>(EventType eventType, Action<TimePointData> action)
    {
        if (_dispatcher.Contains(action, eventType))
        {
            return;
        }

        _dispatcher.Subscribe(action, eventType);
    }

    public static void Unsubscribe<EventType>(EventType eventType, Action<TimePointData> action)
    {
        if (!_dispatcher.Contains(action, eventType))
        {
            return;
        }

        _dispatcher.Unsubscribe(action, eventType);
    }

    /// <summary>
    /// startTime is an offset from now, and lifeTime is the span after it. For example, Time 1000,
    /// startTime 5 and lifeTime 2 store 1005 and 1007 in the room and in the local point.
    /// </summary>
    public void RegisterTimePoint(EventType idPoint, double startTime, float lifeTime)
    {
        // Only the master writes, and only while the room's start key is still 0. Otherwise the
        // point is read from the room table, so every client uses the master's times.
        if (PhotonNetwork.isMasterClient && !IsExistTableVal(idPoint))
        {
            startTime                          = engine.helpers.Utility.Time + startTime;
            ExitGames.Client.Photon.Hashtable customProperties = new ExitGames.Client.Photon.Hashtable();
            customProperties.Add(idPoint.ToString() + keyStart, startTime);
            customProperties.Add(idPoint.ToString() + keyEnd,startTime + lifeTime);
            PhotonNetwork.room.SetCustomProperties(customProperties);

            if (!_allTimePoints.ContainsKey(idPoint))
            {
                _allTimePoints.Add(idPoint, new TimePointData(idPoint,startTime,startTime + lifeTime));
            }
        }
        else
        {
            TimePointData timePointData = GetPointDataFromTable(idPoint);
            
            if(!_allTimePoints.ContainsKey(idPoint))
            {
                _allTimePoints.Add(idPoint,timePointData);
            }
            else
            {
                _allTimePoints[idPoint] = timePointData;
            }
        }
    }

    private TimePointData GetPointDataFromTable(EventType idPoint)
    {
        double startTime = PhotonNetwork.room.customProperties.GetCustomProperties<double>(idPoint.ToString() + keyStart, double.TryParse, 0);
        double endTime   = PhotonNetwork.room.customProperties.GetCustomProperties<double>(idPoint.ToString() + keyEnd,double.TryParse,0);

        return new TimePointData(idPoint, startTime, endTime);
    }

    /// <summary>
    /// A stored start of 0, which is the preset value, or a missing key read as the default 0,
    /// counts as not registered.
    /// </summary>
    private bool IsExistTableVal(EventType idPoint)
    {
        double startTime = PhotonNetwork.room.customProperties.GetCustomProperties<double>(idPoint.ToString() + keyStart, double.TryParse, 0);
        return startTime.Equals(0) ? false : true;
    }
    
    #endregion
}
