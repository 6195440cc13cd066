using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using engine.helpers;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;
using static GameRun;

public class FightTests
{
    /// <summary>A new user on the map; at a first GPS fix the first spawn welcomes them.</summary>
    static GameRun ToMap(bool gps = false)
    {
        var run = OnMap();
        if (gps)
        {
            Host("gps 55.75 37.61");
            run.Until(() => MessageWindow.IsShowWindow, 15);
            Host("tap MessageWindow.OnOkBtn\nwait 0.5");
        }
        return run;
    }

    static string T(string key) { return LocalizationManager.GetTranslate(key); }

    static UserData User { get { return UserController.Get.CurrentUser; } }

    static string Message { get { return GameRun.Find<MessageWindow>()?.messageLabel.text; } }

    static string[] Names(FightCell[] cells) { return cells.Where(c => c.gameObject.activeSelf).Select(c => c.pixelMonName.text).ToArray(); }

    /// <summary>A fight as the enemy portal opens it: no trainer on the map, a bot team.</summary>
    static FightWindow BotFight()
    {
        FightWindow.Show(new FightWindowParams(ArtikulController.Get.GetTrainerDataByArtikulId(201), null, string.Empty, 0));
        Host("wait 0.1");
        return FightWindow.Get;
    }

    /// <summary>The fight button, then the clip to its end: the result window.</summary>
    static FightResultWindow Fight()
    {
        Host("tap FightWindow.OnOneFight\nwait 1.2");
        return FightResultWindow.Get;
    }

    static string[] Rewards(FightResultWindow result)
    {
        var grid = result.rewardGrid.transform;
        return Enumerable.Range(0, grid.childCount).Select(i => grid.GetChild(i).GetComponent<RewardContainer>().Count.text).ToArray();
    }

    [Fact]
    public void ATrainerTappedNearIsFoughtAndLeavesTheMapForTheResult()
    {
        using (var run = ToMap(true))
        {
            // Two creatures caught, the second one saved as the deck.
            UserArtikulController.Get.AddUserArtikulByArtikulId(101, 1);
            UserArtikulController.Get.AddUserArtikulByArtikulId(102, 1);
            UserController.Get.SavePixelmonDeck(new List<int> { 102 });
            // Walked up to the nearest trainer by GPS fixes some 6 m apart, it is tapped.
            var from = MapUnitsController.Get.MyPlayer.position;
            var trainer = Object.FindObjectsOfType<TrainerPoint>().OrderBy(t => from.GetFlatDistance(t.transform.position)).First();
            var walk = new StringBuilder();
            for (int i = 1, steps = (int)(from.GetFlatDistance(trainer.transform.position) / 6f); i <= steps; i++)
            {
                var at = Vector3.Lerp(from, trainer.transform.position, (float)i / (steps + 2));
                var geo = ASMController.Get.GetGeoPositionByMap(at.x, at.z);
                walk.AppendLine(FormattableString.Invariant($"gps {geo.Latitude:R} {geo.Longitude:R}"));
            }
            Host(walk + "wait 1");
            trainer.OnClickPoint();
            Host("wait 0.1");

            // Both teams, the deck first; the trainer's nick and cups; the first fight's hint.
            var window = FightWindow.Get;
            Assert.Equal(new[] { T("pixelmon.102.name"), T("pixelmon.101.name") }, Names(window.team1cells));
            Assert.Equal(trainer.TrainerMons.Select(m => T(m.title)), Names(window.team2cells));
            Assert.Equal(string.Format(T("ui.fight_wnd.enemy_title"), trainer.nick), window.NameEnemyLabel.text);
            Assert.Equal(trainer.cups.ToString(), window.EnemyCupsLabel.text);
            Assert.Equal(T("ui.annotation.3.text"), Message);
            Host("tap MessageWindow.OnOkBtn");

            // The first fight is won at once: cups, the map's reward, the deck and the count saved.
            int gold = UserController.Get.GetUserMoney(MoneyType.GOLD);
            Host("tap FightWindow.OnOneFight");
            int cups = User.user.cups;
            Assert.InRange(cups, 20, 30);
            Assert.InRange(UserController.Get.GetUserMoney(MoneyType.GOLD) - gold, 10, 20);
            Assert.Equal(new[] { 102, 101 }, User.settings.savedPixelmonDeck);
            Assert.Equal((1, 1), (User.stats.trainersFight, User.stats.fightsWin));
            Assert.Contains(Analytics.Flurry.Instance.Events, e => e.Key == "trainer_fight");

            // While the clip plays, the fight, exit and a creature's info are not taken.
            Host("tap FightWindow.OnOneFight\ntap FightWindow.OnExitClick\ntap team2cell1.FightCell.ChoosePixelMon");
            Assert.Equal(1, User.stats.trainersFight);
            Assert.Null(GameRun.Find<PokemonInfoWindow>());

            // At its end the trainer leaves the map and the result shows the cups and rewards.
            run.Until(() => FightResultWindow.IsShowWindow, 3);
            Assert.Null(FightWindow.Get);
            Assert.True(trainer == null);
            var result = FightResultWindow.Get;
            Assert.True(result.winContainer.gameObject.activeSelf);
            Assert.False(result.losenContainer.gameObject.activeSelf);
            Assert.Equal(cups.ToString(), result.cupsLoseCount.text);
            Assert.Equal(new[] { "+" + cups, "+" + (UserController.Get.GetUserMoney(MoneyType.GOLD) - gold) }, Rewards(result));
        }
    }

    [Fact]
    public void WithoutALivingCreatureTheChoiceIsOfferedAndABotHasMadeUpData()
    {
        using (var run = ToMap())
        {
            // A bot's nick is one of the list's names of at most 12 letters; its cups near the user's.
            var nicks = PlayerFakeDataController.Get.GetComponent<PlayerFakeNickData>();
            Host("wait 0.1");
            nicks.NicKNamesCache = new[] { "", "Bartholomew-Longname", "Wren" };
            UserController.Get.SetUserCups(980);
            var window = BotFight();
            Assert.Equal(string.Format(T("ui.fight_wnd.enemy_title"), "Wren"), window.NameEnemyLabel.text);
            Assert.InRange(int.Parse(window.EnemyCupsLabel.text), 880, LeagueController.Get.MaxCups);
            Assert.Equal((0, 3), (Names(window.team1cells).Length, Names(window.team2cells).Length));
            Host("tap MessageWindow.OnOkBtn");

            // A creature's info from a fight cell.
            Host("tap team2cell2.FightCell.ChoosePixelMon");
            var info = GameRun.Find<PokemonInfoWindow>();
            Assert.Equal(window.team2cells[1].pixelMonName.text, info.PokemonName.text);
            Assert.Equal(window.team2cells[1].hp.text, info.Health.text);
            Host("tap PokemonInfoWindow.Hide");

            // No fight without a creature: the message offers the choice of creatures.
            Host("tap FightWindow.OnOneFight");
            Assert.Equal(T("ui.fight.no_live_pixelmon.info"), Message);
            Host("tap MessageWindow.OnOkBtn");
            Assert.NotNull(GameRun.Find<ChoosePixelmonWindow>());
            Assert.Equal((980, 0), (User.user.cups, User.stats.trainersFight));

            // The choice leaves out the creatures it is given.
            Host("tap ChoosePixelmonWindow.Hide");
            UserArtikulController.Get.AddUserArtikulByArtikulId(101, 1);
            UserArtikulController.Get.AddUserArtikulByArtikulId(102, 1);
            var excepted = new List<PixelmonFightData> { new PixelmonFightData { pixelMon = ArtikulController.Get.GetPixelMonDataByArtikulId(101) } };
            ChoosePixelmonWindow.Show(new ChoosePixelmonWindowParams(excepted, null));
            Host("wait 0.1");
            Assert.Equal(new[] { T("pixelmon.102.name") }, Object.FindObjectsOfType<DeckItem>().Select(d => d.pixelMonName.text));
        }
    }

    [Fact]
    public void TheFirstFightsAreWonThenATeamWipedOutLosesCups()
    {
        using (var run = ToMap())
        {
            // One creature against three: sure to be wiped out in a fight.
            UserArtikulController.Get.AddUserArtikulByArtikulId(103, 1);
            User.stats.trainersFight = User.stats.fightsWin = SettingsController.Get.SurePvpWinCount - 1;
            BotFight();
            Host("tap MessageWindow.OnOkBtn");
            var result = Fight();
            int cups = User.user.cups;
            Assert.InRange(cups, 20, 30);
            Assert.True(result.winContainer.gameObject.activeSelf);
            // A bot's win pays the league's PvP reward.
            Assert.InRange(UserController.Get.GetUserMoney(MoneyType.GOLD), 20, 30);
            Host("tap FightResultWindow.Hide");

            BotFight();
            result = Fight();
            Assert.InRange(cups - User.user.cups, 5, 10);
            Assert.Equal((User.user.cups - cups).ToString(), result.cupsLoseCount.text);
            Assert.True(result.losenContainer.gameObject.activeSelf);
            Assert.False(result.winContainer.gameObject.activeSelf);
            Assert.Empty(Rewards(result));
            Assert.Equal((4, 3), (User.stats.trainersFight, User.stats.fightsWin));
        }
    }

    [Fact]
    public void CupsStayInTheirBoundsAndTheLeagueAndItsEnemiesFollowThem()
    {
        using (var run = ToMap())
        {
            int changes = 0;
            Action<UserController.EventData> onLeague = d => changes++;
            UserController.Subscribe(UserController.EventType.USER_LEAGUE_CHANGED, onLeague);
            try
            {
                // League 1 holds 0..99 cups, 2 100..299, 3 300..599, 4 600..1000.
                foreach (var (delta, cups, league, changed) in new[] { (99, 99, 1, 0), (1, 100, 2, 1), (500, 600, 4, 1), (1000, 1000, 4, 0), (-701, 299, 2, 1), (-5000, 0, 1, 1), (600, 600, 4, 1) })
                {
                    changes = 0;
                    UserController.Get.SetUserCups(delta);
                    Assert.Equal((cups, league, changed), (User.user.cups, User.user.league, changes));
                    Assert.Equal(cups.ToString(), UIMap.Get.cups.text);
                }
            }
            finally { UserController.Unsubscribe(UserController.EventType.USER_LEAGUE_CHANGED, onLeague); }

            // League 4's enemies are of levels 3 to 5.
            BotFight();
            Host("tap MessageWindow.OnOkBtn");
            for (int i = 1; i <= 3; i++)
            {
                Host("tap team2cell" + i + ".FightCell.ChoosePixelMon");
                Assert.InRange(((PokemonInfoWindowParams)GameRun.Find<PokemonInfoWindow>().ShowParams).levelData.level, 3, 5);
                Host("tap PokemonInfoWindow.Hide");
            }

            // The leagues window opens from the map.
            Host("tap FightWindow.OnExitClick\ntap UIMap.OnLeague");
            Assert.True(LeaguesWindow.IsShowWindow);
        }
    }

    [Fact]
    public void TheCalculatorFightsItsCellsOnceOrAHundredTimes()
    {
        using (var run = ToMap())
        {
            FightCalculatorWindow.Show(new FightCalculatorWindowParams());
            Host("wait 0.1");
            var calculator = FightCalculatorWindow.Get;
            Func<string, int, string, int, string, int> wins = (fights, mon1, level1, mon2, level2) =>
            {
                calculator.team1cell1.pixelmonData = ArtikulController.Get.GetPixelMonDataByArtikulId(mon1);
                calculator.team2cell1.pixelmonData = ArtikulController.Get.GetPixelMonDataByArtikulId(mon2);
                calculator.team1cell1.level.value = level1;
                calculator.team2cell1.level.value = level2;
                Host("tap FightCalculatorWindow." + fights);
                var counts = Message.Replace("TEAM 1 wins:", "").Split(" TEAM 2 wins:").Select(int.Parse).ToArray();
                Host("tap MessageWindow.OnOkBtn");
                Assert.Equal(fights == "OnOneFight" ? 1 : 100, counts.Sum());
                return counts[0];
            };

            // Equal water creatures: the first to strike wins, and turns are shuffled.
            wins("OnOneFight", 102, "1", 102, "1");
            Assert.InRange(wins("OnHundredFight", 102, "1", 102, "1"), 20, 80);
            // Earth has no crit on fire: one hit short (an empty level field is the lowest level) it
            // never wins. Fire's crits on earth hit half as hard again: two in five hits win.
            Assert.Equal(0, wins("OnHundredFight", 103, "", 101, "2"));
            Assert.InRange(wins("OnHundredFight", 101, "1", 103, "2"), 1, 99);
            // A team with no creature loses at once.
            calculator.team2cell1.pixelmonData = null;
            Host("tap FightCalculatorWindow.OnOneFight");
            Assert.Equal("TEAM 1 wins:1 TEAM 2 wins:0", Message);
        }
    }
}
