using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

using engine.unity;

namespace engine.network
{
    /// <summary>
    /// GET requests to the game server on a task; Send hands each answer (null on failure) over on
    /// the main loop, in the Update of the first frame that finds it arrived.
    /// </summary>
    internal sealed class HttpRequest : MonoSingleton<HttpRequest>
    {
        public static readonly HttpClient Client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

        List<KeyValuePair<Task<string>, Action<string>>> _requests = new List<KeyValuePair<Task<string>, Action<string>>>();

        public static void Send(string url, Action<string> callback)
        {
            Get._requests.Add(new KeyValuePair<Task<string>, Action<string>>(Client.GetStringAsync(url), callback));
        }

        protected override void Init()
        {
            DontDestroyOnLoad(gameObject);
        }

        void Update()
        {
            var done = _requests.FindAll((request) => request.Key.IsCompleted);
            _requests.RemoveAll(done.Contains);
            foreach (var request in done)
            {
                if (request.Key.IsFaulted)
                    Console.Error.WriteLine("[HttpRequest] {0}", request.Key.Exception.InnerException.Message);
                request.Value(request.Key.IsCompletedSuccessfully ? request.Key.Result : null);
            }
        }
    }
}
