/*
 * A map point for a placed lure that keeps creatures around itself, each in one of eight slots.
 * SetLure starts the lifetime from the stored creation time and schedules the first batch after
 * five seconds. Each batch rolls the lure bonus, turns its artikul counts into single ids, fills
 * free slots, and schedules the next batch after a random cool-down. When one of its creatures is
 * removed, its slot is freed. Moving past the remove distance destroys the lure, its creatures and
 * the stored lure.
 */
using UnityEngine;
using System.Collections.Generic;

using engine.helpers;
using engine.unity;

using System.IO;

public class LurePoint : MapGamePoint
{
	private LureData _lureData;

	private UserLureData _userLureData;

	/// <summary>
	/// These are the eight neighbour directions at y 0.11. Scaled by 10 around the lure, a diagonal
	/// slot sits about 14.2 units away and a straight one 10.
	/// </summary>
	List<Vector3> roseOfWind = new List<Vector3>()
	{ 
		new Vector3(1 , 0.11f, -1),			
		new Vector3(1 , 0.11f,  0),			
		new Vector3(1 , 0.11f, 1),			
		new Vector3(-1, 0.11f, -1),			
		new Vector3(-1, 0.11f, 0),			
		new Vector3(-1, 0.11f, 1),			
		new Vector3(0 , 0.11f, -1),			
		new Vector3(0 , 0.11f, 1)	
	};	
	
	/// <summary>
	/// The key is the occupied roseOfWind index and the value is the creature in that slot; a key's
	/// presence marks the slot as taken.
	/// </summary>
	Dictionary<int, PixelMonPoint> listSpawnedMons = new Dictionary<int, PixelMonPoint>();	

	public void SetLure(UserLureData lure_data)
	{
		// This subscription is undone both in the Update removal path and in OnDestroy.
		MapUnitsController.Get.Subscribe(MapUnitsController.EventType.REMOVE_PIXELMON, OnRemovePixelmon);
		_userLureData = lure_data;
		_lureData = ArtikulController.Get.GetLureData();
		Init(_userLureData.latitude, _userLureData.longitude);
		AppearPoint();
		// The time left: e.g. Time 50, cTime 40 and lifeTime 30 pass 20.
		SetlifeTime(_userLureData.cTime + _lureData.lifeTime - Utility.Time);

		Invoke("SpawnExtraMons", 5);
	}

	protected override void Update()
	{
		base.Update();
		var distToPlayer = Vector3Extension.GetFlatDistance(_playerTransform.position, _cachedTransform.position);

		// A distance at or above lureRemoveDistance ends the lure: its creatures and point are
		// destroyed and RemoveLure gets the stored data.
		if(distToPlayer >= _lureData.lureRemoveDistance)
		{
			MapUnitsController.Get.Unsubscribe(MapUnitsController.EventType.REMOVE_PIXELMON, OnRemovePixelmon);
			foreach (var pix in listSpawnedMons)
			{
				pix.Value.DestroyMapGamePoint();
			}

			this.DestroyMapGamePoint();
			UserLureController.Get.RemoveLure(_userLureData);
		}
	}

	/// <summary>
	/// Also reached when the lifetime runs out: the handler goes, and the creatures with the lure. The
	/// stored lure is dropped by the next read of the active lures once it has expired.
	/// </summary>
	void OnDestroy()
	{
		MapUnitsController.Get.Unsubscribe(MapUnitsController.EventType.REMOVE_PIXELMON, OnRemovePixelmon);
		foreach (var pix in listSpawnedMons)
		{
			if (pix.Value != null)
				pix.Value.DestroyMapGamePoint();
		}
	}

	private void OnRemovePixelmon(MapUnitsController.MapUnitsEventArgs obj)
	{
		var monPoint = obj.Unit.GetComponent<PixelMonPoint>();

		if(monPoint == null)
			return;

		foreach(var p in listSpawnedMons)
		{
			// Removing inside the foreach is only valid because the loop breaks right after.
			if(p.Value.Equals(monPoint))
			{
				listSpawnedMons.Remove(p.Key);
				// One spawn chain at a time: a pending batch also fills this slot.
				if (!IsInvoking("SpawnExtraMons"))
					SpawnNext();
				break;
			}
		}
	}

	private void SpawnNext()
	{
		// Float Random.Range includes both ends, so a cool-down of 20–40 can return any value in
		// between.
		float t = Random.Range(_lureData.minCoolDown, _lureData.maxCoolDown);
		Invoke("SpawnExtraMons", t);
	}

	private void SpawnExtraMons()
	{
		// Returning here, before SpawnNext, ends the batch chain until a creature removal
		// schedules it again.
		if(listSpawnedMons.Count >= _lureData.maxMonAtLure || !LureController.Get.IsActive)
			return;

		BonusResult bonusResult = BonusController.Get.ProcessBonus(_lureData.lureBonusId);
		
		List<int> artikulIds = new List<int>();
		
		// Counts expand into repeated ids; for example, {12:2, 30:1} becomes [12, 12, 30].
		foreach (var artikul in bonusResult.artikuls)
		{
			for(int j = 0; j < artikul.Value; j++)
			{
				artikulIds.Add(artikul.Key);
			}
		}
		
		// Stops once all the slots are taken; the rest of the batch is not spawned.
		for(int i = 0; i < artikulIds.Count && listSpawnedMons.Count < roseOfWind.Count; i++)
		{		
			SpawnPixelMonByID(artikulIds[i]);
		}

		SpawnNext();
	}

	private void SpawnPixelMonByID(int id_)
	{
		PixelMonData pmd = ArtikulController.Get.GetPixelMonDataByArtikulId(id_);
		string pathToPixMon = Path.Combine(PrefabDefinitions.PathToPixelMons, pmd.prefabName);
		GameObject ressource = Resources.Load(pathToPixMon) as GameObject;				

		// The creature is created at the origin and moved once a free slot is chosen.
		GameObject newPixMon = Object.Instantiate(ressource, Vector3.zero, Quaternion.Euler(0, Random.Range(0, 360), 0));
		newPixMon.transform.parent = LureController.Get.mapPointsContainer.transform;
		PixelMonPoint pixMon = newPixMon.GetComponent<PixelMonPoint>();	
		pixMon.SetPixelMonData(0, 0, pmd);

		int ind = 0;
		// This rolls until a free slot comes up; the caller stops at eight occupied, so a free
		// slot always exists.
		do
		{
			ind = Random.Range(0, roseOfWind.Count);
		} while (listSpawnedMons.ContainsKey(ind));

		newPixMon.transform.position = roseOfWind[ind] * 10 + _cachedTransform.position;
		listSpawnedMons[ind] = pixMon;
		MapPointSpawnController.Get.AddToMapGrid(pixMon);
	}
}
