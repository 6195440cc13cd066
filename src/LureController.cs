/*
 * A singleton that places lure objects on the map and keeps a list of them. When the map's
 * relative point is initialized, it finds the MonContainer object, clears the list and spawns
 * every active lure. Later additions spawn one more lure, and removal events drop the matching
 * entry. InitLureNearPlayer posts two notifications three seconds apart and places a lure about 15
 * metres ahead of the player. IsActive becomes false on application quit, and LurePoint checks it
 * before spawning creatures.
 */
using System;
using System.IO;
using System.Collections.Generic;

using UnityEngine;

using engine.unity;

using ActionStreetMap.Core;

public class LureController : MonoSingleton<LureController>
{
	[HideInInspector]
	public GameObject mapPointsContainer;

    private bool isActive;
	public bool IsActive { get { return isActive; } }

	List<MapGamePoint> lures = new List<MapGamePoint>();

	protected override void Init()
	{
        isActive = true;
		// Each subscription made here is undone in OnDestroy with the same handler.
		ASMController.Subscribe(ASMController.EventType.RELATIVE_POINT_INITED, InitLuresOnMap);	
		UserLureController.Subscribe(UserLureController.EventType.ADD_LURE, OnAddLure);
		MapUnitsController.Get.Subscribe(MapUnitsController.EventType.REMOVE_LURE, OnRemoveLure);
	}

	protected override void OnDestroy()
	{
		ASMController.Unsubscribe(ASMController.EventType.RELATIVE_POINT_INITED, InitLuresOnMap);
		UserLureController.Unsubscribe(UserLureController.EventType.ADD_LURE, OnAddLure);
		MapUnitsController.Get.Unsubscribe(MapUnitsController.EventType.REMOVE_LURE, OnRemoveLure);
	}

    protected override void OnApplicationQuit()
    {
        isActive = false;
    }

	public void InitLureNearPlayer()
	{
		NotifyController.Get.Push(new NotifyData(){type = NotifyType.LURE_START, text = LocalizationManager.GetTranslate("ui.notify.lure_start")});
		// Invoke finds the method by its string name, so renaming LureStartNotifNext without
		// updating this string silently drops the second notification.
		Invoke("LureStartNotifNext", 3f);

		Transform player = MapUnitsController.Get.MyPlayer.transform;
		GeoCoordinate coord = ASMController.Get.GetGeoPositionByMap(player.position.x, player.position.z);
		// The coordinates go from degrees to metres, shift 15 m along the player's flat facing
		// (forward z into latitude, forward x into longitude), then go back to degrees.
		double lat = (coord.Latitude * GPSKalmanFilter.DEG_TO_METER + player.forward.normalized.z * 15f) * GPSKalmanFilter.METER_TO_DEG;
		double lon = (coord.Longitude * GPSKalmanFilter.DEG_TO_METER + player.forward.normalized.x * 15f) * GPSKalmanFilter.METER_TO_DEG;
		UserLureController.Get.UseLureAtGeoCoordinates(lat, lon);
	}

	private void LureStartNotifNext()
	{
		NotifyController.Get.Push(new NotifyData(){type = NotifyType.LURE_START, text = LocalizationManager.GetTranslate("ui.notify.lure_start_1")});
	}

	private void OnRemoveLure(MapUnitsController.MapUnitsEventArgs obj)
	{
		lures.Remove(obj.Unit.GetComponent<MapGamePoint>());
	}

	private void OnAddLure(UserLureController.EventData obj) 
	{
		UserLureData lure = UserArtikulController.Get.GetUserLureByUserLureArtikulId(obj.artikulId);
		SpawnLure(lure);
	}	

	private void InitLuresOnMap(BaseASMEventData obj)
	{		
		// SpawnLure parents each new lure under this container, so it has to be found before any
		// lure spawns.
		mapPointsContainer = GameObject.FindWithTag("MonContainer");		
        lures.Clear();

		List<UserLureData> activeLures = UserLureController.Get.GetActiveLures();
		for(int i = 0; i < activeLures.Count; i++)
		{
			SpawnLure(activeLures[i]);
		}      
	}

	private void SpawnLure(UserLureData userLure)
	{
		LureData ld = ArtikulController.Get.GetLureData();
		string pathToLure = Path.Combine(PrefabDefinitions.PathToLures, ld.prefabName);
		GameObject ressource = Resources.Load(pathToLure) as GameObject;
		// The map point's Y becomes the world z, and the lure sits at height 0.
		MapPoint mp = ASMController.Get.GetMapByGeoPosition(new GeoCoordinate(userLure.latitude, userLure.longitude));
		Vector3 mapPoint = new Vector3(mp.X, 0, mp.Y);

		// The integer Range gives a random yaw from 0 to 359 degrees.
		GameObject newLure = UnityEngine.Object.Instantiate(ressource, mapPoint, Quaternion.Euler(0, UnityEngine.Random.Range(0, 360), 0));

		newLure.transform.parent = mapPointsContainer.transform;
		LurePoint lurePoint = newLure.GetComponent<LurePoint>();
		lurePoint.SetLure(userLure);
		lures.Add(lurePoint);
		MapPointSpawnController.Get.AddToMapGrid(lurePoint);
	}
}
