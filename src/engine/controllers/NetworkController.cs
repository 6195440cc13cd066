using System;
using System.Text.Json;

using engine.events;
using engine.network;
using engine.system;

namespace engine.controllers
{
    /// <summary>
    /// Requests to the game server. Each answer is a JSON object with "status" (0 = success) and
    /// the request's own fields; it is dispatched on a later frame as *_COMPLETE, or as *_ERROR
    /// with the server's status (-1 when there is no valid answer).
    /// </summary>
    public sealed class NetworkController : BaseEvent<NetworkEventArgs>
    {
        static NetworkController _instance;

        private NetworkController()
        {
        }

        public static NetworkController Get
        {
            get { return _instance ?? (_instance = new NetworkController()); }
        }

        /// <summary>
        /// GET {enter}?userId=N answers "userId" (a new one for 0) and "time" (unix seconds).
        /// </summary>
        public void ProcessAuth(int serverUserId)
        {
            Request(BaseAppController.Instance.SrvInfo.EnterPath, serverUserId, NetworkEventType.AUTH_COMPLETE, NetworkEventType.AUTH_ERROR, (answer, args) =>
            {
                args.ServerUserId = answer.GetProperty("userId").GetInt32();
                args.serverTimeStamp = answer.GetProperty("time").GetInt64();
            });
        }

        /// <summary>
        /// GET {deploy}?userId=N answers "deploy_version".
        /// </summary>
        public void ProcessGetDeployVersion(int serverUserId)
        {
            Request(BaseAppController.Instance.SrvInfo.DeployPath, serverUserId, NetworkEventType.GET_DEPLOY_COMPLETE, NetworkEventType.GET_DEPLOY_ERROR, (answer, args) =>
            {
                args.deploy_version = answer.GetProperty("deploy_version").GetString();
            });
        }

        private void Request(string path, int serverUserId, NetworkEventType complete, NetworkEventType error, Action<JsonElement, NetworkEventArgs> read)
        {
            var url = BaseAppController.Instance.SrvInfo.GetUrl(path) + "?userId=" + serverUserId;
            HttpRequest.Send(url, (text) =>
            {
                var args = new NetworkEventArgs { StatusCode = -1 };
                try
                {
                    using (var json = JsonDocument.Parse(text))
                    {
                        args.StatusCode = json.RootElement.GetProperty("status").GetInt32();
                        if (args.StatusCode == 0)
                            read(json.RootElement, args);
                    }
                }
                catch (Exception)
                {
                    args.StatusCode = -1;
                }
                Dispatch(args, args.StatusCode == 0 ? complete : error);
            });
        }
    }
}
