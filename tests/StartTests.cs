/*
 * Covers startup. This includes loading progress, table loading, where the server user id is
 * written, the returning-user path, and the failure paths. The failure paths are driven by
 * GameServer.ServerOptions (auth status, a failing deploy request, a dropped table) and by the
 * reload window after an integration init failure. The options object stays referenced after the
 * run starts and is changed just before tapping OK, so each retry sees the new server behaviour.
 * Message reads the label of the shown MessageWindow, so the assertions compare exact texts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using engine.controllers;
using engine.data;
using engine.events;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class StartTests
{
    [Fact]
    public void NewUserReachesCharacterCreationAfterLoadingEveryTable()
    {
        using (var run = new GameRun())
        {
            run.Start();
            // Right after Start, before any progress, the loading window shows the networking
            // text.
            Assert.Equal("Networking...", LoadingWindow.Get.lbMsg.text);
            var targets = new List<float>();
            var bar = 0f;
            Action<LoadingProgressEventArgs> record = args => targets.Add(args.progress);
            // Records every published progress target, while the Until poll samples the bar each
            // time the window is shown.
            DependSceneEvent<LoadingProgressEvent, LoadingProgressEventArgs>.GlobalSubscribe(record);
            run.Until(() =>
            {
                if (LoadingWindow.IsShowWindow)
                    bar = LoadingWindow.Get.progressBar.value;
                return GameRun.Find<UIPers>() != null;
            });
            DependSceneEvent<LoadingProgressEvent, LoadingProgressEventArgs>.GlobalUnsubscribe(record);

            Assert.True(PersScreen.Get.IsActive);
            Assert.NotEmpty(LocalizationStorageData.Get.GetValues());
            Assert.NotNull(ArtikulController.Get.GetCubeData());
            // The bar aims at 50 while signing in and loading, then 50 to 90 over the storages.
            Assert.Equal(50f, targets[0]);
            Assert.Equal(90f, targets[targets.Count - 1]);
            // Targets never go down.
            Assert.Equal(targets, targets.OrderBy(p => p));
            // The bar holds a fraction while targets are in percent, so the final target 90 caps
            // the bar at 0.9.
            Assert.InRange(bar, 0.01f, 0.9f);
            // The new user's id is kept by both writers; the integrations heard of the sign-in.
            var settings = "settings" + AppController.Get.SrvInfo.AppKey;
            Assert.Contains("\"serverUserId\":1", File.ReadAllText(Path.Combine(run.DataPath, settings)));
            Assert.Contains("\"serverUserId\":1", PlayerPrefs.GetString(settings));
            Assert.Equal("1", Analytics.Flurry.Instance.UserId);
            Assert.True(File.Exists(Path.Combine(run.DataPath, "data" + AppController.Get.SrvInfo.AppKey)));
        }
    }

    [Fact]
    public void StoredProfileGoesToTheMapOnTheNextStart()
    {
        using (var run = new GameRun())
        {
            run.Start();
            run.Until(() => GameRun.Find<UIPers>() != null);
            // Creates the profile with the default nick "Player".
            GameHost.Tap("UIPers.OnCreateButtonClick");
            run.Until(() => MapScreen.Get.IsActive);
            run.Start();
            run.Until(() => MapScreen.Get.IsActive);
            Assert.Null(GameRun.Find<UIPers>());
            Assert.Equal("Player", UserController.Get.CurrentUser.user.nick);
            // The stored id was sent: the server would have given a new user id 2.
            Assert.Equal(1, SharedSettings.Get.GetValue<int>("serverUserId"));
        }
    }

    static string Message()
    {
        return GameRun.Find<MessageWindow>().messageLabel.text;
    }

    [Fact]
    public void AuthErrorsAskAndRetryAnOtherStatusLoadsTheCurrentDeploy()
    {
        // AuthStatus 2 gives the restart message. FailDeploy is set so that any deploy request
        // would show its error.
        var options = new GameServer.ServerOptions { AuthStatus = 2, FailDeploy = true };
        using (var run = new GameRun(options))
        {
            run.Start();
            run.Until(() => MessageWindow.IsShowWindow);
            Assert.Equal("Error during start of the game. Please, restart an app.", Message());

            // Changed before OK, so the retried sign-in answers 3, the update message.
            options.AuthStatus = 3;
            GameHost.Tap("MessageWindow.OnOkBtn");
            run.Until(() => MessageWindow.IsShowWindow);
            Assert.Equal("A new version of the game is available. Please, update an app.", Message());

            options.AuthStatus = 7;
            var log = new StringWriter();
            var console = Console.Out;
            // Console output is captured only around the tap and restored at once; the tap on the
            // update message logs the market link.
            Console.SetOut(log);
            GameHost.Tap("MessageWindow.OnOkBtn");
            Console.SetOut(console);
            Assert.Contains("OpenURL market://details?id=", log.ToString());

            // No deploy request (it would fail) and no stored id: the data loads with the current deploy.
            run.Until(() => GameRun.Find<UIPers>() != null);
            Assert.False(MessageWindow.IsShowWindow);
            // No id was stored on this path, so the value reads 0.
            Assert.Equal(0, SharedSettings.Get.GetValue<int>("serverUserId"));
        }
    }

    [Fact]
    public void FailedDeployRequestAsksAndRetries()
    {
        var options = new GameServer.ServerOptions { FailDeploy = true };
        using (var run = new GameRun(options))
        {
            run.Start();
            run.Until(() => MessageWindow.IsShowWindow);
            Assert.Equal("Get deploy version error! Try Again", Message());
            // Cleared before OK, so the retried deploy request succeeds.
            options.FailDeploy = false;
            GameHost.Tap("MessageWindow.OnOkBtn");
            run.Until(() => GameRun.Find<UIPers>() != null);
        }
    }

    [Fact]
    public void MissingTableStopsTheLoadWithNothingMore()
    {
        // Drop names the LevelData type, and the server leaves that table out.
        using (var run = new GameRun(new GameServer.ServerOptions { Drop = typeof(LevelData).FullName }))
        {
            run.Start();
            var error = false;
            Action onError = () => error = true;
            // Subscribed before the wait, so the error raised during loading is seen.
            StorageController.Get.Subscribe(onError, StorageController.StatusEvent.LOADING_DATA_ERROR);
            run.Until(() => error);
            // One more wait proves nothing follows the error: the app stays in DATA_INIT on the
            // init screen with the loading window and no message.
            GameHost.Wait(1);
            Assert.True(InitScreen.Get.IsActive);
            Assert.True(LoadingWindow.IsShowWindow);
            Assert.False(MessageWindow.IsShowWindow);
            Assert.Equal(AppStateController.States.DATA_INIT, AppStateController.Get.CurrentState);
        }
    }

    [Fact]
    public void FailedIntegrationInitShowsTheReloadWindowWhoseButtonStartsAgain()
    {
        using (var run = new GameRun())
        {
            run.Start();
            run.Until(() => GameRun.Find<UIPers>() != null);
            // What IntegrationsManager does when an integration's Init answers false; none of the
            // game's integrations can (both answer true), so the test makes that call and loads
            // scene "Init" as Unity does.
            AppController.Get.InitAppComponentFail();
            SceneManager.LoadScene("Init");
            run.Until(() => MessageWindow.IsShowWindow);
            Assert.Equal(LocalizationManager.GetTranslate("ui.init_error.text"), Message());
            Assert.False(InitScreen.Get.IsActive);

            // OK starts again from the beginning and reaches character creation.
            GameHost.Tap("MessageWindow.OnOkBtn");
            run.Until(() => GameRun.Find<UIPers>() != null);
            Assert.False(MessageWindow.IsShowWindow);
        }
    }
}
