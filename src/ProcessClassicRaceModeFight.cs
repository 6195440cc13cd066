/*
 * Classic race mode. On start it subscribes to and registers two time points, EndFreeze and
 * EndRace, sets up bots, respawns the player and turns on time dispatch. When the freeze ends, the
 * master client closes and hides the room. When the race time ends, the kill-cam screen is shown.
 */
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.SceneManagement;

using engine.operations;
using engine.unity;

using DG.Tweening;

using engine.helpers;

public sealed class ProcessClassicRaceModeFight : ProcessBaseModeFight 
{

    #region CONTRUCT

    public ProcessClassicRaceModeFight(MapData mapDtData) : base(mapDtData)
    {
    }

    #endregion
    #region METHODS

    public override void Init()
    {
        base.Init();
    }

    public override void Release()
    {
  
        ReleaseTimeEvents();
        BotRespawnController.Release();
    }

    /// <summary>
    /// Handlers are subscribed and points registered before StartDispatch, so no point fires before
    /// a handler is in place.
    /// </summary>
    public override void StartFight()
	{
		InitTimePoints();
		BotRespawnController.Init();
		PlayerRespawnController.RespawnPlayer();
		FightController.Get.TimeController.StartDispatch();
	}

	/// <summary>
	/// Only respawns the player. Time points and bots are not set up again here.
	/// </summary>
	public override void ResumeFight()
	{
		PlayerRespawnController.RespawnPlayer();
	}

   
    public override MapRewardData GetMapRewardData(int photonId)
    {
        return null;
    }

	
    #endregion


    #region PRIVATE

    private void InitTimePoints()
	{
		InitTimeEvents();
        // Both offsets count from registration, not from each other. With Time 500, limitStartTime
        // 10 and limitTime 120, EndFreeze falls at 510 and EndRace at 620. A lifeTime of 0 makes
        // each end equal its start.
        FightController.Get.TimeController.RegisterTimePoint(FightTimeController.EventType.EndFreeze,Mapdata.modeSettings.limitStartTime,0);
        FightController.Get.TimeController.RegisterTimePoint(FightTimeController.EventType.EndRace,Mapdata.modeSettings.limitTime,0);
	}

	private void InitTimeEvents()
	{
		FightTimeController.Subscribe(FightTimeController.EventType.EndFreeze, OnEndPlayerFreeze);
		FightTimeController.Subscribe(FightTimeController.EventType.EndRace,   OnEndTimeRace  );
	}

	private void ReleaseTimeEvents()
	{
		FightTimeController.Unsubscribe(FightTimeController.EventType.EndFreeze, OnEndPlayerFreeze);
		FightTimeController.Unsubscribe(FightTimeController.EventType.EndRace,   OnEndTimeRace  );
	}

	private void OnEndPlayerFreeze(FightTimeController.TimePointData pointData)
    {
        // Only the master may change room state. Closing and hiding the room stops further players
        // from joining or finding it once the freeze is over.
        if (PhotonNetwork.isMasterClient)
        {
            PhotonNetwork.room.open    = false;
            PhotonNetwork.room.visible = false;
        }
        BonusMapController.Get.РаботайБлядь();
    }
    
    private void OnEndTimeRace(FightTimeController.TimePointData pointData)
	{
		KillCamScreen.Get.Show();
	}
    #endregion
}
