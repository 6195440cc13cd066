using System.IO;
using System.Linq;
using ExitGames.Client.Photon;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Utility = engine.helpers.Utility;
using static GameRun;
using Object = UnityEngine.Object;

public class RaceTests
{
    /// <summary>A created character on the map, holding a creature as a catch gives it.</summary>
    static GameRun ToMap(bool withCreature = true)
    {
        PhotonNetwork.Reset();
        var run = OnMap();
        if (withCreature)
            UserArtikulController.Get.AddUserArtikulByArtikulId(101, 1);
        return run;
    }

    /// <summary>The fight button, then the race running: the car is on the race map and the loading window gone.</summary>
    static void Race(GameRun run)
    {
        Host("tap UIMap.OnFight");
        run.Until(() => GameRun.Find<PlayerPhotonController>() != null && !LoadingWindow.IsShowWindow);
    }

    static RoomOptions Options(int mapId, byte maxPlayers = 4)
    {
        return new RoomOptions { maxPlayers = maxPlayers, customRoomProperties = new Hashtable { { "ModeId", mapId } } };
    }

    static string Message()
    {
        return GameRun.Find<MessageWindow>().messageLabel.text;
    }

    [Fact]
    public void FightButtonStartsARaceInANewRoomAndTheLobbyButtonLeavesIt()
    {
        using (var run = ToMap(withCreature: false))
        {
            Host("tap UIMap.OnFight");
            Assert.Equal(LocalizationManager.GetTranslate("trainer_no_pokemon.info"), Message());
            Assert.False(FightScreen.Get.IsActive);
            Host("tap MessageWindow.OnOkBtn");

            UserArtikulController.Get.AddUserArtikulByArtikulId(101, 1);
            Host("tap UIMap.OnFight");
            Assert.True(LoadingWindow.IsShowWindow);
            // The race map loads with Photon's messages held.
            run.Until(() => !PhotonNetwork.isMessageQueueRunning);
            run.Until(() => GameRun.Find<PlayerPhotonController>() != null && !LoadingWindow.IsShowWindow);
            Assert.True(PhotonNetwork.isMessageQueueRunning);
            Assert.Equal("RaceCity", SceneManager.GetActiveScene().name);
            Assert.NotNull(GameRun.Find<UIFight>());

            // No room was listed: the map's room, with its settings and the time points written at the start.
            var props = PhotonNetwork.room.customProperties;
            Assert.Equal(4, PhotonNetwork.room.maxPlayers);
            Assert.Equal(0, props["ModeId"]);
            Assert.Equal("RaceCity", props["MapName"]);
            Assert.Equal(180.0, props["FightTime"]);
            double freeze = (double)props["EndFreeze_start"];
            Assert.InRange(freeze - (long)props["FightStartTime"], 4, 6);
            Assert.Equal(freeze + 175, (double)props["EndRace_start"]);
            Assert.Equal(freeze + 175, FightController.Get.TimeController.TimeToEndRace);

            // The car stands on an own-team point, and is the map's player.
            var car = MapUnitsController.Get.MyPlayer;
            Assert.Equal(GameRun.Find<PlayerPhotonController>().transform, car);
            Assert.Contains(car.position, new[] { Vector3.zero, new Vector3(4f, 0f, 0f) });

            Host("tap UIFight.OnToLobbyBtn");
            run.Until(() => UIMap.Get != null);
            Assert.True(MapScreen.Get.IsActive);
            Assert.Null(PhotonNetwork.room);
            Assert.False(FightController.Get.IsFightProcess);
            Assert.Empty(PhotonNetwork.GetRoomList());
        }
    }

    [Fact]
    public void MatchmakingJoinsTheFittingRoomRetriesFailedJoinsThreeTimesThenReportsAndADropReturnsToTheMap()
    {
        using (var run = ToMap())
        {
            PhotonNetwork.SimulateRemoteRoom("other map", Options(5), 3);
            PhotonNetwork.SimulateRemoteRoom("full", Options(0, 2), 2);
            PhotonNetwork.SimulateRemoteRoom("fitting", Options(0), 1);
            PhotonNetwork.SimulatedJoinFailures = 3;
            Race(run);
            Assert.Equal("fitting", PhotonNetwork.room.name);
            Assert.Equal(0, PhotonNetwork.SimulatedJoinFailures);

            Host("photon drop\nwait 0.5");
            run.Until(() => UIMap.Get != null);
            Assert.Equal("Прерван коннект - выходим в лобби", Message());
            Assert.False(FightController.Get.IsFightProcess);
            Host("tap MessageWindow.OnOkBtn");

            // A fourth failed join in a row ends the search.
            PhotonNetwork.SimulatedJoinFailures = 4;
            Host("tap UIMap.OnFight");
            run.Until(() => MessageWindow.IsShowWindow);
            Assert.Equal("Невозожно начать бой", Message());
            Assert.Equal(0, PhotonNetwork.SimulatedJoinFailures);
            run.Until(() => UIMap.Get != null);
            Assert.Null(PhotonNetwork.room);
            Assert.False(FightController.Get.IsFightProcess);
        }
    }

    [Fact]
    public void TimePointsOfTheRoomEndTheFreezeAndTheRaceABonusGoesToTheSlotsAndTheKillCamLeavesOrRestarts()
    {
        using (var run = ToMap())
        {
            // A room whose freeze is over and whose race ends in 100 s.
            double now = Utility.Time;
            var options = Options(0);
            options.customRoomProperties["EndFreeze_start"] = options.customRoomProperties["EndFreeze_end"] = now - 1;
            options.customRoomProperties["EndRace_start"] = options.customRoomProperties["EndRace_end"] = now + 100;
            PhotonNetwork.SimulateRemoteRoom("started", options, 1);
            Race(run);
            Assert.Equal(now + 100, FightController.Get.TimeController.TimeToEndRace);
            run.Until(() => !PhotonNetwork.room.open, 2f);
            Assert.False(PhotonNetwork.room.visible);
            Assert.Equal(now + 100, (double)PhotonNetwork.room.customProperties["EndRace_start"]);
            run.Until(() => GameRun.Find<ChestConfigurator>() != null);

            // A chest hit (the weapon's part) drops its bonus; the car drives onto it.
            GameRun.Find<ChestConfigurator>().ApplyDamage();
            run.Until(() => GameRun.Find<BonusConfigurator>() != null);
            var bonus = GameRun.Find<BonusConfigurator>();
            run.Until(() => bonus.box.enabled);
            MapUnitsController.Get.MyPlayer.position = bonus.transform.position;
            run.Until(() => bonus == null);
            Assert.True(UserController.Get.GetUserSlotDataByArtikulId(301).isActive);

            // A chest made while the room's messages are held, as for a late joiner, stays hidden until
            // they come, then until its time.
            var chests = Object.FindObjectsOfType<ChestConfigurator>();
            PhotonNetwork.isMessageQueueRunning = false;
            BonusMapController.Get.SpawnChestOnMap(1, Vector3.zero, 3);
            Host("wait 0.2");
            var late = Object.FindObjectsOfType<ChestConfigurator>().Except(chests).Single();
            Assert.False(late.chest.activeSelf);
            PhotonNetwork.isMessageQueueRunning = true;
            Host("wait 0.2");
            Assert.False(late.chest.activeSelf);
            run.Until(() => late.chest.activeSelf, 4f);

            Utility.setTime(Utility.Time + 101);
            run.Until(() => GameRun.Find<UIKillCam>() != null, 2f);
            Assert.Null(GameRun.Find<UIFight>());
            Host("tap UIKillCam.OnLobbyBtn\ntap MessageWindow.OnOkBtn");
            run.Until(() => UIMap.Get != null);
            Assert.Null(PhotonNetwork.room);
            Assert.Null(UserController.Get.GetUserSlotDataByArtikulId(301));

            // The car is removed in a new race: the kill cam, whose restart leaves the room for the empty
            // scene, then a new race on the same map.
            Race(run);
            string room = PhotonNetwork.room.name;
            Assert.NotEqual("started", room);
            PhotonNetwork.Destroy(MapUnitsController.Get.MyPlayer.gameObject);
            run.Until(() => GameRun.Find<UIKillCam>() != null);
            Host("tap UIKillCam.OnGoToFightBtn\ntap MessageWindow.OnOkBtn");
            run.Until(() => SceneManager.GetActiveScene().name == "Empty");
            run.Until(() => GameRun.Find<PlayerPhotonController>() != null && !LoadingWindow.IsShowWindow);
            Assert.NotEqual(room, PhotonNetwork.room.name);
            Assert.Equal("RaceCity", PhotonNetwork.room.customProperties["MapName"]);
            Assert.Equal("RaceCity", SceneManager.GetActiveScene().name);
            Assert.True(FightScreen.Get.IsActive);
            Assert.NotNull(GameRun.Find<UIFight>());
            Host("tap UIFight.OnToLobbyBtn");
            run.Until(() => UIMap.Get != null);
        }
    }
}
