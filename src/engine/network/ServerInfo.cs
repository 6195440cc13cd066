namespace engine.network
{
    /// <summary>
    /// Where the game server is: its URL, the paths of the auth and deploy version requests, and
    /// the app key.
    /// </summary>
    public sealed class ServerInfo
    {
        public ServerInfo(string serverUrl, string enterPath, string deployPath, string appKey)
        {
            ServerUrl = serverUrl.TrimEnd('/');
            EnterPath = enterPath;
            DeployPath = deployPath;
            AppKey = appKey;
        }

        public string ServerUrl { get; private set; }

        public string EnterPath { get; private set; }

        public string DeployPath { get; private set; }

        public string AppKey;

        public string GetUrl(string path)
        {
            return ServerUrl + "/" + path;
        }
    }
}
