/*
 * Tracks units as they enter and leave the map and broadcasts each change as an event.
 * MapUnitsRegistrator components call the registration and unregistration methods. These read the
 * unit's type and route it to a matching add or remove method, which updates a single-slot field
 * or a list and then dispatches the matching event with the unit.
 */
using System.Collections.Generic;
using UnityEngine;

using engine.events;
using engine.unity;

public sealed class MapUnitsController : MonoSingleton<MapUnitsController>
{
    #region ENUM

    public enum EventType
    {
        ADD_MY_PLAYER,
        ADD_MY_COMMAND_PLAYER,
        ADD_TREINER,
        ADD_ADS,
        ADD_PIXELMON,
        ADD_LURE,
        ADD_ENEMY_PLAYER,
        REMOVE_MY_PLAYER,
        REMOVE_MY_COMMAND_PLAYER,
        REMOVE_TRAINER,
        REMOVE_ADS,
        REMOVE_PIXELMON,
        REMOVE_LURE,

        REMOVE_ENEMY_PLAYER,

        ENEMY_CAMERA_COMPLETE,
        ENEMY_PORTAL_APPEAR,
        ENEMY_PORTAL_DISAPPEAR,
    }

    #endregion


    #region VARIABLES

    /// <summary>
    /// Static, so subscriptions are kept across instances of the singleton.
    /// </summary>
    private static BaseEvent<MapUnitsEventArgs> _dispatcher        = new BaseEvent<MapUnitsEventArgs>();

    /// <summary>
    /// Single slots: only one own player and one enemy player are held at a time.
    /// </summary>
    public Transform           MyPlayer              = null;
    public Transform           EnemyPlayer           = null;

    /// <summary>
    /// Holds the own player as well as command players. Trainers go into ListEnemyCommandPlayers.
    /// </summary>
    public List<Transform> ListMyCommandPlayers = new List<Transform>();
    public List<Transform> ListEnemyCommandPlayers = new List<Transform>();

    public List<Transform> ListAds    = new List<Transform>();
    public List<Transform> ListPixelmon    = new List<Transform>();
    public List<Transform> ListLures  = new List<Transform>();

    /// <summary>
    /// One argument object is reused by every dispatch. Handlers must read Unit during the call,
    /// because the next dispatch overwrites it.
    /// </summary>
    MapUnitsEventArgs _cacheEventArgument = new MapUnitsEventArgs();

    #endregion

    #region VARIABLES

    public sealed class MapUnitsEventArgs
    {
        public GameObject Unit = null;

        public void Clear()
        {
            Unit = null;
        }
    }

    public void Subscribe(EventType eventType, System.Action<MapUnitsEventArgs> callback)
    {
        if (_dispatcher.Contains(callback, eventType))
        {
            return;
        }
        _dispatcher.Subscribe(callback, eventType);
    }

    public void Unsubscribe(EventType eventType, System.Action<MapUnitsEventArgs> callback)
    {
        if (!_dispatcher.Contains(callback, eventType))
        {
            return;
        }
        _dispatcher.Unsubscribe(callback, eventType);
    }

    /// <summary>
    /// Sends the cached argument exactly as the last dispatch left it, without clearing it, so Unit
    /// may still hold the last added or removed unit.
    /// </summary>
    public void Dispatch(EventType eventType)
    {
        _dispatcher.Dispatch(_cacheEventArgument, eventType);
    }

    /// <summary>
    /// Null objects, objects without a MapUnitsRegistrator, and unit types not listed in the switch
    /// are ignored.
    /// </summary>
    public void RegistrationUnitOnMap(GameObject value)
    {
        if(value == null)
        {
            return;
        }

        MapUnitsRegistrator unitersRegistraton = value.GetComponent<MapUnitsRegistrator>();

        if(unitersRegistraton == null)
        {
            return;
        }

        switch(unitersRegistraton.UnitType)
        {
            case MapUnitsType.MY_PLAYER:
                AddMyPlayer(value.gameObject);
                break;
			case MapUnitsType.MY_COMMAND_PLAYER:
				AddMyCommandPlayer(value.gameObject);
				break;
            case MapUnitsType.TRAINER:
                AddTrainer(value.gameObject);
                break;
            case MapUnitsType.ADS:
                AddAds(value.gameObject);
                break;
            case MapUnitsType.PIXELMON:
                AddPixelMon(value.gameObject);
                break;
            case MapUnitsType.LURE:
                AddLure(value.gameObject);
                break;
			case MapUnitsType.ENEMY_PLAYER:
				AddEnemyPlayer(value.gameObject);
				break;
        }
    }

    /// <summary>
    /// Mirrors registration. For list-backed types the removal event is dispatched even when the
    /// unit was not in the list.
    /// </summary>
    public void UnregistrationUnitOnMap(GameObject value)
    {
        if (value == null)
        {
            return;
        }

        MapUnitsRegistrator unitersRegistraton = value.GetComponent<MapUnitsRegistrator>();

        if (unitersRegistraton == null)
        {
            return;
        }

        switch (unitersRegistraton.UnitType)
        {
            case MapUnitsType.MY_PLAYER:
                RemoveMyPlayer();
                break;
			case MapUnitsType.MY_COMMAND_PLAYER:
				RemoveMyCommandPlayer(value.gameObject);
				break;
            case MapUnitsType.TRAINER:
                RemoveTrainer(value.gameObject);
                break;
            case MapUnitsType.ADS:
                RemoveAds(value.gameObject);
                break;
            case MapUnitsType.PIXELMON:
                RemovePixelMon(value.gameObject);
                break;
            case MapUnitsType.LURE:
                RemoveLure(value.gameObject);
                break;
			case MapUnitsType.ENEMY_PLAYER:
				RemoveEnemyPlayer(value.gameObject);
				break;
        }
    }

    /// <summary>
    /// While the slot is filled, a second own player is ignored and no event is sent.
    /// </summary>
    private void AddMyPlayer(GameObject value)
    {
        if (MyPlayer != null)
        {
            return;
        }

        MyPlayer = value.transform;
        ListMyCommandPlayers.Add(value.transform);

        _cacheEventArgument.Clear();
        _cacheEventArgument.Unit = value;
        _dispatcher.Dispatch(_cacheEventArgument, EventType.ADD_MY_PLAYER);
    }

    /// <summary>
    /// Removes whatever MyPlayer holds, whichever MY_PLAYER object triggered the call. Does nothing
    /// if the slot is empty.
    /// </summary>
    private void RemoveMyPlayer()
    {
        if (MyPlayer == null)
        {
            return;
        }

        if (!ListMyCommandPlayers.Remove(MyPlayer))
        {
            
        }

        // Unit is captured before the slot is cleared, so handlers receive the removed object
        // while MyPlayer already reads null.
        _cacheEventArgument.Clear();
        _cacheEventArgument.Unit = MyPlayer.gameObject;
        MyPlayer = null;
        _dispatcher.Dispatch(_cacheEventArgument, EventType.REMOVE_MY_PLAYER);
    }

	private void AddMyCommandPlayer(GameObject value)
    {
        // There is no duplicate check, so adding the same object twice leaves two entries, and one
        // removal takes out only the first.
        ListMyCommandPlayers.Add(value.transform); 
        
        _cacheEventArgument.Clear();
        _cacheEventArgument.Unit = value;
		_dispatcher.Dispatch(_cacheEventArgument, EventType.ADD_MY_COMMAND_PLAYER);
	}

	private void RemoveMyCommandPlayer(GameObject value)
    {
        if (!ListMyCommandPlayers.Remove(value.transform))
        {
           
        }
        _cacheEventArgument.Clear();
        _cacheEventArgument.Unit = value;
		_dispatcher.Dispatch(_cacheEventArgument, EventType.REMOVE_MY_COMMAND_PLAYER);
	}

    private void AddTrainer(GameObject value)
    {
        ListEnemyCommandPlayers.Add(value.transform);

        _cacheEventArgument.Clear();
        _cacheEventArgument.Unit = value;
        _dispatcher.Dispatch(_cacheEventArgument, EventType.ADD_TREINER); 
    }

    private void RemoveTrainer(GameObject value)
    {
        if (!ListEnemyCommandPlayers.Remove(value.transform))
        {
           
        }
        _cacheEventArgument.Clear();
        _cacheEventArgument.Unit = value;
        _dispatcher.Dispatch(_cacheEventArgument, EventType.REMOVE_TRAINER);
    }

    private void AddAds(GameObject value)
    {
        ListAds.Add(value.transform);

        _cacheEventArgument.Clear();
        _cacheEventArgument.Unit = value;
        _dispatcher.Dispatch(_cacheEventArgument, EventType.ADD_ADS);
    }

    private void RemoveAds(GameObject value)
    {
        if (!ListAds.Remove(value.transform))
        {
            
        }
        _cacheEventArgument.Clear();
        _cacheEventArgument.Unit = value;
        _dispatcher.Dispatch(_cacheEventArgument, EventType.REMOVE_ADS);
    }

    private void AddPixelMon(GameObject value)
    {
        ListPixelmon.Add(value.transform);

        _cacheEventArgument.Clear();
        _cacheEventArgument.Unit = value;
        _dispatcher.Dispatch(_cacheEventArgument, EventType.ADD_PIXELMON);
    }

    private void RemovePixelMon(GameObject value)
    {
        if (!ListPixelmon.Remove(value.transform))
        {
            
        }
        _cacheEventArgument.Clear();
        _cacheEventArgument.Unit = value;
        _dispatcher.Dispatch(_cacheEventArgument, EventType.REMOVE_PIXELMON);
    }

    private void AddLure(GameObject value)
    {
        ListLures.Add(value.transform);

        _cacheEventArgument.Clear();
        _cacheEventArgument.Unit = value;
        _dispatcher.Dispatch(_cacheEventArgument, EventType.ADD_LURE);
    }

    private void RemoveLure(GameObject value)
    {
        if (!ListLures.Remove(value.transform))
        {
            
        }
        _cacheEventArgument.Clear();
        _cacheEventArgument.Unit = value;
        _dispatcher.Dispatch(_cacheEventArgument, EventType.REMOVE_LURE);
    }

	/// <summary>
	/// As with AddMyPlayer, a filled slot blocks later enemy players with no event. Nothing is
	/// added to a list here.
	/// </summary>
	private void AddEnemyPlayer(GameObject value)
	{
		if (EnemyPlayer != null)
		{
			return;
		}

		EnemyPlayer = value.transform;

		_cacheEventArgument.Clear();
		_cacheEventArgument.Unit = value;
		_dispatcher.Dispatch(_cacheEventArgument, EventType.ADD_ENEMY_PLAYER);
	}

	/// <summary>
	/// Clears and reports the object stored in EnemyPlayer, whichever object triggered the call.
	/// </summary>
	private void RemoveEnemyPlayer(GameObject value)
	{
		if (EnemyPlayer == null)
		{
			return;
		}
		
		_cacheEventArgument.Clear();
		_cacheEventArgument.Unit = EnemyPlayer.gameObject;
		EnemyPlayer = null;
		_dispatcher.Dispatch(_cacheEventArgument, EventType.REMOVE_ENEMY_PLAYER);
	}
    #endregion
}
