/*
 * Drives the character-creation screen and the user model through GameRun, which starts the game,
 * polls conditions with Until, finds components and plays Host scripts of typed text and taps, one
 * command per line. ReachCharacterCreation is the shared entry point: every test starts from a run
 * that has no profile yet and stops at the UIPers screen. The first test creates a character and
 * then restarts on the same run to prove the stored profile is read back. The second sends bad
 * names through the input handler. The third calls UserController directly to pin down its
 * clamping, level, league, slot and skill rules, recording events through subscribed handlers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;
using static GameRun;

public class PersTests
{
    static UIPers ReachCharacterCreation(GameRun run)
    {
        // Until polls the condition until it holds, so the returned UIPers is the live instance
        // whose input, button and error fields the tests read.
        run.Start();
        run.Until(() => GameRun.Find<UIPers>() != null);
        return GameRun.Find<UIPers>();
    }

    [Fact]
    public void CreatedCharacterGetsTheStartBonusReachesTheMapAndIsReadBackOnTheNextStart()
    {
        using (var run = new GameRun())
        {
            var ui = ReachCharacterCreation(run);
            // A new player's input is filled with "Player" and that default already passes
            // validation, so creation works without typing.
            Assert.Equal("Player", ui.input.value);
            Assert.True(ui.okBtn.isEnabled);

            // Typing goes through OnChangeInput, the same path as the keyboard, so validation runs
            // before the create tap.
            Host("type UIPers.input OnChangeInput Ash\ntap UIPers.OnCreateButtonClick\n");
            run.Until(() => MapScreen.Get.IsActive);
            var user = UserController.Get.CurrentUser;
            // A fresh profile starts at level 1 with 0 exp, 0 cups and league 1.
            Assert.Equal(new[] { 1, 0, 0, 1 }, new[] { user.user.level, user.user.exp, user.user.cups, user.user.league });
            Assert.All(user.user.money.Values, amount => Assert.Equal(0, amount));
            Assert.True(user.settings.musicOn && user.settings.soundOn);
            // Start bonus 1: 20 cubes and 2 lures, equipped, so the cube's skills are in force.
            Assert.Equal(20, UserArtikulController.Get.GetCubesCount());
            Assert.Equal(2, UserArtikulController.Get.GetLuresCount());
            // The 40 comes from the equipped cube alone; with 10 stored in skillStorage the third
            // test reads 50 with the slot active.
            Assert.Equal(40f, UserController.Get.GetFloatSummModifier(SkillId.PICKUP_DISTANCE));
            // Kept so the restart can prove the stored profile was loaded rather than a new one
            // registered.
            long registered = user.user.timeRegistered;

            // The second Start reuses the same data path, so it must skip character creation and
            // go straight to the map.
            run.Start();
            run.Until(() => MapScreen.Get.IsActive);
            Assert.Null(GameRun.Find<UIPers>());
            user = UserController.Get.CurrentUser;
            Assert.Equal("Ash", user.user.nick);
            Assert.Equal(registered, user.user.timeRegistered);
            Assert.True(user.settings.musicOn && user.stats != null);
            Assert.Equal(20, UserArtikulController.Get.GetCubesCount());
        }
    }

    [Fact]
    public void BadNamesShowTheirErrorAndBlockCreation()
    {
        using (var run = new GameRun())
        {
            var ui = ReachCharacterCreation(run);

            // The typed value is empty, which gives the empty-name error.
            Host("type UIPers.input OnChangeInput \n");
            Assert.Equal("Enter a name.", ui.error.text);
            Assert.False(ui.okBtn.isEnabled);
            // The handler checks the error again, whatever the button's state.
            Host("tap UIPers.OnCreateButtonClick\n");
            Assert.False(UserController.Get.HasUserData);
            Assert.True(PersScreen.Get.IsActive);

            // The slash is a forbidden symbol.
            Host("type UIPers.input OnChangeInput a/b\n");
            Assert.Equal("The name has forbidden symbols.", ui.error.text);
            Assert.False(ui.okBtn.isEnabled);

            Host("type UIPers.input OnChangeInput Ash\n");
            // A valid name clears the error to an empty string, not to null.
            Assert.Equal("", ui.error.text);
            Assert.True(ui.okBtn.isEnabled);
        }
    }

    [Fact]
    public void UserRulesForExpMoneyCupsSlotsAndSkills()
    {
        using (var run = new GameRun())
        {
            ReachCharacterCreation(run);
            var events = new List<string>();
            var listened = new[] { UserController.EventType.USER_LEVEL_CHANGED, UserController.EventType.USER_LEAGUE_CHANGED,
                UserController.EventType.SKILL_ADD, UserController.EventType.SKILL_REMOVE, UserController.EventType.USER_SLOT_ACTIVE_CHANGED };
            // Each handler records the event type, plus " " and data.intValue when data is
            // non-null. The delegates are kept in an array so the same instances can be
            // unsubscribed at the end.
            var handlers = Array.ConvertAll(listened, type => (Action<UserController.EventData>)(data => events.Add(type + (data == null ? "" : " " + data.intValue))));
            for (int i = 0; i < listened.Length; i++)
                UserController.Subscribe(listened[i], handlers[i]);
            var users = UserController.Get;
            // Creates the user without the UI. The events list is then cleared so only the changes
            // below are counted.
            users.InitUserData("Ash");
            var user = users.CurrentUser.user;
            events.Clear();

            // Exp: thresholds 100, 250, 450 ...; level 10 is a cap level.
            users.SetUserExp(250);
            // SetUserExp adds a delta: 250 reaches the 250 threshold, giving level 3. Then -100
            // leaves 150, which is level 2.
            Assert.Equal(3, user.level);
            users.SetUserExp(-100);
            Assert.Equal(2, user.level);
            users.SetUserExp(-1000);
            // Exp is floored at 0, which is level 1.
            Assert.Equal(new[] { 0, 1 }, new[] { user.exp, user.level });
            users.SetUserExp(100000);
            Assert.Equal(10, user.level);
            // Four calls changed the level (1→3, 3→2, 2→1, 1→10), and each call raises one event,
            // however many levels it crosses.
            Assert.Equal(4, events.FindAll(e => e == "USER_LEVEL_CHANGED").Count);
            // HP by level; a level that the table lacks has none.
            Assert.Equal((190f, 0f), (users.GetUserHP(), LevelsController.Get.GetHPbyLevel(11)));

            users.SetUserMoney(MoneyType.GOLD, 50);
            users.SetUserMoney(MoneyType.GOLD, -80);
            // Money also adds and is floored at 0: 50 - 80 ends at 0.
            Assert.Equal(0, users.GetUserMoney(MoneyType.GOLD));

            // Cups: leagues from 0, 100, 300, 600 cups; at most 1000 cups.
            events.Clear();
            users.SetUserCups(150);
            // 150 cups lies between 100 and 300, which is league 2.
            Assert.Equal(new[] { 150, 2 }, new[] { user.cups, user.league });
            users.SetUserCups(5000);
            Assert.Equal(new[] { 1000, 4 }, new[] { user.cups, user.league });
            users.SetUserCups(-2000);
            Assert.Equal(new[] { 0, 1 }, new[] { user.cups, user.league });
            users.SetUserCups(10);
            // Three league changes (1→2, 2→4, 4→1); adding 10 to 0 stays in league 1 and raises
            // nothing.
            Assert.Equal(3, events.Count);

            // The start bonus's cube sits in an active slot; its skills add to the stored ones.
            users.CurrentUser.skillStorage[SkillId.PICKUP_DISTANCE] = new SkillData { floatValSum = 10, floatValMult = 1, intValMult = 1 };
            events.Clear();
            // Deactivating the cube's slot removes its three skills one by one, then reports the
            // slot change.
            users.SetActiveSlot(1, false);
            Assert.Equal(10f, users.GetFloatSummModifier(SkillId.PICKUP_DISTANCE));
            Assert.Equal(0f, users.GetFloatSummModifier(SkillId.SENSE_DISTANCE));
            Assert.Equal(new[] { "SKILL_REMOVE 1", "SKILL_REMOVE 2", "SKILL_REMOVE 3", "USER_SLOT_ACTIVE_CHANGED 1" }, events);
            events.Clear();
            users.SetActiveSlot(1, false);
            // Deactivating an already inactive slot is a no-op and raises no events.
            Assert.Empty(events);
            users.SetActiveSlot(1, true);
            // Stored 10 plus the cube's 40.
            Assert.Equal(50f, users.GetFloatSummModifier(SkillId.PICKUP_DISTANCE));
            Assert.Equal(new[] { "SKILL_ADD 1", "SKILL_ADD 2", "SKILL_ADD 3", "USER_SLOT_ACTIVE_CHANGED 1" }, events);

            users.RemoveArtikulFromSlot(1);
            Assert.Null(users.GetUserSlotDataByArtikulId(1));
            users.SetArtikulInSlot(101, true);
            // Artikul 101 is not put in a slot.
            Assert.Null(users.GetUserSlotDataByArtikulId(101));

            // A used weapon in a slot is spent when the slots are cleared; a cube is not.
            UserArtikulController.Get.AddUserArtikulByArtikulId(301, 3);
            users.ActivateArticulInSlot(301);
            users.ActivateArticulInSlot(1);
            users.ClearSlots();
            Assert.Empty(users.CurrentUser.slotStorage);
            // 3 given, 0 left after clearing.
            Assert.Equal(0, UserArtikulController.Get.GetUserArtikulByArtikulId(301).amount);
            Assert.Equal(20, UserArtikulController.Get.GetCubesCount());
            for (int i = 0; i < listened.Length; i++)
                UserController.Unsubscribe(listened[i], handlers[i]);
        }
    }
}
