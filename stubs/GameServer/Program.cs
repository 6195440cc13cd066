// Stand-in for the game's server, console entry:
//   GameServer <port> [--data DIR] [--auth-status N] [--fail-deploy] [--drop TABLE]
// DIR (default "data") is the folder that holds static/deploy/<version>/*.json.
using System;
using System.IO;
using System.Threading;

namespace GameServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: GameServer <port> [--data DIR] [--auth-status N] [--fail-deploy] [--drop TABLE]");
                return;
            }
            var dataDir = "data";
            var options = new ServerOptions();
            for (var i = 1; i < args.Length; ++i)
            {
                switch (args[i])
                {
                    case "--data": dataDir = args[++i]; break;
                    case "--auth-status": options.AuthStatus = int.Parse(args[++i]); break;
                    case "--fail-deploy": options.FailDeploy = true; break;
                    case "--drop": options.Drop = args[++i]; break;
                    default: throw new ArgumentException("Unknown argument " + args[i]);
                }
            }
            using (var server = Server.Start(int.Parse(args[0]), dataDir, options))
            {
                Console.WriteLine("Game server on {0}, data from {1}", server.Url, Path.GetFullPath(dataDir));
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
