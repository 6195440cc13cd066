/*
 * Covers the effects of settings. These are: language switching on the settings window; music,
 * sound and the server user id surviving restarts and the loss of either store; the shared
 * AudioSource following the music and sound switches; and which analytics events reach Flurry.
 * Tests either tap handlers by "Class.Method" through GameHost.Tap or play multi-line GameRun.Host
 * scripts. Sound reads the private static switch fields of SoundsController by reflection, so a
 * test can check them without opening the window.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Analytics;
using engine.integrations;
using UnityEngine;
using Xunit;

public class SettingsTests
{
    [Fact]
    public void LanguageSwitchRelabelsTheSettingsWindow()
    {
        using (var run = new GameRun())
        {
            // Starting with Russian as the system language makes the first screens use Russian
            // translations.
            run.Start(SystemLanguage.Russian);
            run.Until(() => GameRun.Find<UIPers>() != null);
            // The value is set directly and then the change handler is tapped, so validation runs
            // on "a/b" without typing.
            GameRun.Find<UIPers>().input.value = "a/b";
            GameHost.Tap("UIPers.OnChangeInput");
            Assert.Equal("Имя содержит запрещённые символы.", GameRun.Find<UIPers>().error.text);

            SettingsWindow.Show();
            // Waits for non-empty text, because the label is filled after the window is found.
            run.Until(() => GameRun.Find<LocalizationLabel>() != null && GameRun.Find<LocalizationLabel>().GetComponent<UILabel>().text != "");
            var title = GameRun.Find<LocalizationLabel>().GetComponent<UILabel>();
            Assert.Equal("Настройки", title.text);

            int changes = 0;
            // Counts language-change notifications; the handler is removed before asserting so it
            // cannot leak into other tests.
            Action count = () => changes++;
            LocalizationManager.OnChangeLanguage += count;
            GameHost.Tap("en.SwitchLocalizationLanguage.OnClick");
            Assert.Equal("Settings", title.text);
            // English is already current, so this second tap raises no change: the count stays 1.
            GameHost.Tap("en.SwitchLocalizationLanguage.OnClick");
            LocalizationManager.OnChangeLanguage -= count;
            Assert.Equal(1, changes);
            // An unknown key comes back unchanged.
            Assert.Equal("no.such.key", LocalizationManager.GetTranslate("no.such.key"));
        }
    }

    [Fact]
    public void SettingsAreReadBackAfterARestart()
    {
        using (var run = new GameRun())
        {
            run.Start();
            run.Until(() => GameRun.Find<UIPers>() != null);
            // Creates the character with the default name.
            GameHost.Tap("UIPers.OnCreateButtonClick");
            run.Until(() => MapScreen.Get.IsActive);
            SettingsWindow.Show();
            run.Until(() => GameRun.Find<SettingsWindow>() != null);
            GameHost.Tap("SettingsWindow.OnMusicBtn");
            GameHost.Tap("SettingsWindow.OnSoundBtn");
            Assert.False(Sound("_musicOn"));
            Assert.False(Sound("_soundOn"));
            Assert.Equal("1", Flurry.Instance.UserId);

            // Each store alone gives the stored id back (the server would give a new user 2).
            var settingsFile = Path.Combine(run.DataPath, "settingsAPP_KEY_PLACEHOLDER");
            // Deletes one store per pass. Each restart must still send the stored id 1 taken from
            // the other store, and must write the deleted file again. By the second pass the
            // settings file exists again.
            foreach (var dropped in new[] { settingsFile, Path.Combine(run.DataPath, "PlayerPrefs.json") })
            {
                File.Delete(dropped);
                run.Start();
                run.Until(() => MapScreen.Get.IsActive);
                Assert.Equal("1", Flurry.Instance.UserId);
                Assert.Equal(1, SharedSettings.Get.GetValue<int>("serverUserId"));
                Assert.True(File.Exists(dropped));
            }
            Assert.False(UserController.Get.CurrentUser.settings.musicOn);
            Assert.False(UserController.Get.CurrentUser.settings.soundOn);
            // The stored music-off switch keeps the shared source silent after the restart.
            Assert.False(GameRun.Find<AudioSource>().isPlaying);
        }
    }

    [Fact]
    public void MusicAndSoundsFollowTheSwitches()
    {
        using (var run = GameRun.OnMap())
        {
            var audio = GameRun.Find<AudioSource>();
            // One looping source plays the map music; one-shot clips are recorded in its oneShots
            // list.
            Assert.True(audio.isPlaying && audio.loop);
            Assert.Equal("MapMusic", audio.clip.name);
            GameRun.Host("tap UIMap.OnSettings\nwait 1\ntap SettingsWindow.OnMusicBtn");
            Assert.False(audio.isPlaying);
            GameRun.Host("tap SettingsWindow.OnMusicBtn");
            Assert.True(audio.isPlaying);

            // A catch with sound on plays its sounds; with sound off a throw plays nothing.
            GameRun.Host("tap SettingsWindow.Hide\ncatch 104\nwait 1\ntap MessageWindow.OnOkBtn\ndrag 540 200 540 1400");
            // Waits for the result window, up to 12.
            run.Until(() => CatchResultWindow.IsShowWindow, 12);
            Assert.Equal(new[] { "CUBE_THROVING", "POKEMON_HIT", "POKEMON_RESULT_WINDOW" }, audio.oneShots.Select(c => c.name));
            audio.oneShots.Clear();
            GameRun.Host("tap CatchResultWindow.OnCompleteClick\nwait 2\ntap UIMap.OnSettings\nwait 1\ntap SettingsWindow.OnSoundBtn\n"
                + "tap SettingsWindow.Hide\ncatch 104\nwait 1\ntap MessageWindow.OnOkBtn\ndrag 540 200 540 1400\nwait 3");
            // 20 starting cubes minus two throws gives 18, so the silent second throw did happen.
            Assert.Equal(18, UserArtikulController.Get.GetCubesCount());
            Assert.Empty(audio.oneShots);
        }
    }

    [Fact]
    public void AnalyticsGetOnlyTheMilestones()
    {
        using (var run = new GameRun())
        {
            run.Start();
            run.Until(() => GameRun.Find<UIPers>() != null);
            GameHost.Tap("UIPers.OnCreateButtonClick");
            run.Until(() => MapScreen.Get.IsActive);
            var events = Flurry.Instance.Events;
            events.Clear();

            // 51 catches, each followed by a send, but only the counts 1, 3, 5, 10, 30 and 50 are
            // logged.
            for (int i = 0; i < 51; i++)
            {
                UserController.Get.AddPokemonCaught();
                IntegrationsManager.Get.SendEvent(IntegrationPokemonCaughtEvent.Get);
            }
            UserController.Get.AddTrainerFight();
            IntegrationsManager.Get.SendEvent(IntegrationTrainerFightEvent.Get);
            // 111 walks of 100 meters reach 11100 meters; the expected milestones are 100, 500 and
            // every 1000 up to 10000.
            for (int i = 0; i < 111; i++)
            {
                UserController.Get.AddMetersWalked(100);
                IntegrationsManager.Get.SendEvent(IntegrationPersWalkedEvent.Get);
            }

            var purchase = IntegrationEventPurchaseInappComplete.Get;
            purchase.ProductId = "gems_100";
            // Sent with an empty transaction id before any payment exists; the expected list holds
            // a single purchase event.
            purchase.TransactionId = "";
            IntegrationsManager.Get.SendEvent(purchase);
            UserPaymentsController.Get.AddPayment(new UM_PurchaseResult { isSuccess = true, TransactionId = "order-1",
                product = UM_InAppPurchaseManager.GetProductById("gems_100") }, false);
            purchase.TransactionId = "order-1";
            // Sent again once payment "order-1" is stored, and that stored payment ends up marked
            // isSentToFlurry.
            IntegrationsManager.Get.SendEvent(purchase);

            var meters = new[] { 100, 500 }.Concat(Enumerable.Range(1, 10).Select(k => k * 1000));
            var expected = new[] { 1, 3, 5, 10, 30, 50 }.Select(n => "pokemon_caught " + n)
                .Concat(new[] { "trainer_fight 1" })
                .Concat(meters.Select(m => "meters_walked " + m))
                .Concat(new[] { "purchase_inapp gems_100" });
            // Each event is rendered as its key plus the first value of its parameters.
            Assert.Equal(expected, events.Select(e => e.Key + " " + e.Value.Values.First()));
            Assert.True(UserPaymentsStorageData.Get.GetValues().Single().isSentToFlurry);
        }
    }

    static bool Sound(string field)
    {
        // The fields are static, so GetValue takes null as the target.
        return (bool)typeof(SoundsController).GetField(field, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
    }
}
