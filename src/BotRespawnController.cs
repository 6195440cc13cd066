/*
 * Tracks whether bots are frozen during a fight by listening to the fight timer. Init marks them
 * frozen, reads the map's NPC limit, and subscribes to the end-of-freeze and end-of-race events.
 * Those events clear the flag and set it again, respectively. Release unsubscribes both handlers.
 */
using engine.helpers;
using engine.unity;
using UnityEngine;

public class BotRespawnController
 {
    public bool isFreeze { get; private set; }

    private int _limitNPCs;

    public void Init()
    {
        isFreeze = true;

        Subscribe();

        // Reads ProcessModeFight, so the fight mode must be set before Init is called.
        _limitNPCs = FightController.Get.ProcessModeFight.Mapdata.limitNPCs;
    }


    public void Release()
    {
        Unsubscribe();
    }

    void Subscribe()
    {
        FightTimeController.Subscribe(FightTimeController.EventType.EndFreeze, OnEndPlayerFreeze);
        FightTimeController.Subscribe(FightTimeController.EventType.EndRace, OnEndRace);
    }

    void Unsubscribe()
    {
        FightTimeController.Unsubscribe(FightTimeController.EventType.EndFreeze, OnEndPlayerFreeze);
        FightTimeController.Unsubscribe(FightTimeController.EventType.EndRace, OnEndRace);
    }

    void RespawnBots()
    {
        if (!PhotonNetwork.isMasterClient)
            return;
    }

    private void RespawnBot()
    {
        // Delegates the actual respawn to the RespawnUnitsController singleton.
        MonoSingleton<RespawnUnitsController>.Get.RespawnBot();
    }

    private void OnEndPlayerFreeze(FightTimeController.TimePointData obj)
    {
        isFreeze = false;
    }

    private void OnEndRace(FightTimeController.TimePointData obj)
    {
        isFreeze = true;
    }
}
