namespace engine.events
{
    /// <summary>
    /// Result of a request to the game server.
    /// </summary>
    public class NetworkEventArgs
    {
        public int ServerUserId;
        // 1 and 2: start error; 3: a new app version is needed.
        public int StatusCode;
        // Unix time in seconds, handed to Utility.setTime.
        public long serverTimeStamp;
        public string deploy_version;
    }
}
