/*
 * Sorts the scene's tagged respawn points into three lists by configurator type once, at singleton
 * init, and spawns networked units at random points. RespawnPlayer creates the local player's car
 * through Photon at a my-command point and returns its view id. It returns -1 when a player
 * already exists or no point is listed. RespawnBot creates a scene-owned bot car at an enemy-AI
 * point, using a random bot id from the current fight's map data.
 */
using System;
using System.IO;
using System.Collections.Generic;

using UnityEngine;

using engine.unity;

public sealed class RespawnUnitsController : MonoSingleton<RespawnUnitsController>
{
	public List<Transform> ListMyCommandRespawn = new List<Transform>();
	public List<Transform> ListEnemyCommandRespawn = new List<Transform>();
	public List<Transform> ListEnemyAIRespawn = new List<Transform>();

	protected override void Init()
	{
		InitRespawn();
	}

	private void InitRespawn()
	{
		// находим все точки респавна
		GameObject[] respawnPoints = GameObject.FindGameObjectsWithTag(LayerDefinitions.RespawnPointTag);

		if(respawnPoints.Length == 0)
			return;

		// раскладываем их по спискам в зависимоти от их типа
		RespawnUnitsConfigurator conf;
		for(int i = 0; i < respawnPoints.Length; i++)
		{
			conf = respawnPoints[i].GetComponent<RespawnUnitsConfigurator>();
			
			// Points without a configurator, or with a type not handled by the switch, are left
			// out of every list.
			if(conf == null)
				continue;

			switch(conf.RespawnType)
			{
				case MapRespawnType.MY_COMMAND:
				{					
					ListMyCommandRespawn.Add(respawnPoints[i].transform);
				}
				break;
				case MapRespawnType.ENEMY_COMMAND:
				{
					ListEnemyCommandRespawn.Add(respawnPoints[i].transform);
				}
				break;
				case MapRespawnType.ENEMY_AI:
				{
					ListEnemyAIRespawn.Add(respawnPoints[i].transform);
				}
				break;
			}
		}
	}	

	public int RespawnPlayer()
	{
		if(MapUnitsController.Get.MyPlayer != null)
			return -1;

		if(ListMyCommandRespawn.Count == 0)
			return -1;		

		// Integer Range excludes the count, so three points give index 0, 1 or 2.
		Transform respawn = ListMyCommandRespawn[UnityEngine.Random.Range(0, ListMyCommandRespawn.Count)];

		// PhotonNetwork.Instantiate makes an object owned by this client, unlike the scene object
		// used for bots.
		var playerCar = PhotonNetwork.Instantiate(Path.Combine(PrefabDefinitions.PathToPlayer, "PlayerOnMap"), respawn.position, respawn.rotation, 0);
		return playerCar.GetComponent<PhotonView>().viewID;
	}

	public void RespawnBot()
	{
		if(ListEnemyAIRespawn.Count == 0)
			return;

		if(FightController.Get.ProcessModeFight.Mapdata.botIDs.Count == 0)
			return;

		Transform respawn = ListEnemyAIRespawn[UnityEngine.Random.Range(0, ListEnemyAIRespawn.Count)];

		int randomBotId = FightController.Get.ProcessModeFight.Mapdata.botIDs[UnityEngine.Random.Range(0, FightController.Get.ProcessModeFight.Mapdata.botIDs.Count)];
		// The bot's prefab name comes from its NPC data entry, looked up by the rolled id.
		NPCData currBotData = NPCDataStorageData.Get.Data[randomBotId];
		PhotonNetwork.InstantiateSceneObject(Path.Combine(PrefabDefinitions.PathToBotCars, currBotData.prefabName), respawn.position, respawn.rotation, 0, null);
	}
}
