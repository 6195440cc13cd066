using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The program as the host starts it, against the server stand-in on a free loopback port, with a
/// temporary data folder.
/// </summary>
public sealed class GameRun : IDisposable
{
    public readonly GameServer.Server Server;
    public readonly string DataPath = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

    public GameRun(GameServer.ServerOptions options = null)
    {
        Server = GameServer.Server.Start(0, DataFolder(), options);
        Environment.SetEnvironmentVariable("GAME_SERVER_URL", Server.Url);
    }

    public static string DataFolder()
    {
        var dir = AppContext.BaseDirectory;
        while (!Directory.Exists(Path.Combine(dir, "data", "static")))
            dir = Path.GetDirectoryName(dir);
        return Path.Combine(dir, "data");
    }

    /// <summary>Starts the program as a new process would: the singletons are made anew.</summary>
    public void Start(SystemLanguage language = SystemLanguage.English)
    {
        End();
        foreach (var assembly in new[] { typeof(AppController).Assembly, typeof(EngineHost).Assembly })
            foreach (var type in assembly.GetTypes())
                if (!type.ContainsGenericParameters)
                    foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public))
                        if ((field.Name == "_instance" || field.Name == "instance") && !field.IsInitOnly && !field.IsLiteral)
                            field.SetValue(null, null);
        GameHost.Boot(DataPath, language);
    }

    /// <summary>Runs frames until the condition holds; fails after the given seconds of game time.</summary>
    public void Until(Func<bool> condition, float seconds = 10f)
    {
        for (int i = 0; i < seconds / GameHost.FrameTime; i++)
        {
            if (condition())
                return;
            GameHost.Frames(1);
        }
        Assert.True(condition(), "condition not reached in " + seconds + " s");
    }

    /// <summary>A new user: the program started and a character created; on the map.</summary>
    public static GameRun OnMap()
    {
        var run = new GameRun();
        run.Start();
        run.Until(() => Find<UIPers>() != null);
        GameHost.Tap("UIPers.OnCreateButtonClick");
        run.Until(() => UIMap.Get != null);
        return run;
    }

    /// <summary>The screenshot button tapped while the capture can write no file: for that frame the
    /// data folder's path runs through a file.</summary>
    public void TapScreenshotThatWritesNothing(string handler)
    {
        var blocker = Path.Combine(DataPath, "blocker");
        File.WriteAllText(blocker, "");
        var path = Application.persistentDataPath;
        Application.persistentDataPath = Path.Combine(blocker, "screenshots");
        try
        {
            GameHost.Tap(handler);
            GameHost.Frames(2);
        }
        finally { Application.persistentDataPath = path; }
    }

    /// <summary>The user's input as the host reads it, one command a line.</summary>
    public static void Host(string commands)
    {
        GameHost.Run(new StringReader(commands), TextWriter.Null);
    }

    public static T Find<T>() where T : UnityEngine.Object
    {
        var all = UnityEngine.Object.FindObjectsOfType<T>();
        return all.Length > 0 ? all[0] : null;
    }

    /// <summary>The last run's scene ends first, so that its objects' OnDestroy takes their handlers
    /// off the game's static dispatchers, as a new process would not have them.</summary>
    static void End()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("");
        EngineHost.Frame();
        EngineHost.Reset();
    }

    public void Dispose()
    {
        End();
        Server.Dispose();
        try { Directory.Delete(DataPath, true); } catch (IOException) { }
    }
}
