using System;
using System.IO;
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

    public void Start(SystemLanguage language = SystemLanguage.English)
    {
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

    public static T Find<T>() where T : UnityEngine.Object
    {
        var all = UnityEngine.Object.FindObjectsOfType<T>();
        return all.Length > 0 ? all[0] : null;
    }

    public void Dispose()
    {
        EngineHost.Reset();
        Server.Dispose();
        try { Directory.Delete(DataPath, true); } catch (IOException) { }
    }
}
