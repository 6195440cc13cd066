// Stand-in for the game's server: auth ("enter"), the deploy version ("deploy") and the static data
// under static/deploy/<version>/, all on 127.0.0.1.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;

using engine.data;

namespace GameServer
{
    /// <summary>
    /// Answers the game's server can be made to give, for its error paths.
    /// </summary>
    public sealed class ServerOptions
    {
        /// <summary>Status answered by "enter"; 0 is success.</summary>
        public int AuthStatus;

        /// <summary>"deploy" answers HTTP 500.</summary>
        public bool FailDeploy;

        /// <summary>Table (data class full name) still listed in DataScheme but answered 404.</summary>
        public string Drop;
    }

    /// <summary>
    /// GET /enter?userId=N     {"status":S,"userId":U,"time":T}: U is a new id when N is 0, else N;
    ///                         T is the server's unix time in seconds.
    /// GET /deploy?userId=N    {"status":0,"deploy_version":"11.32"}
    /// GET /static/deploy/V/DataScheme   protobuf DataScheme listing every JSON file of
    ///                         dataDir/static/deploy/V/ (type = file name without .json, mtime = its
    ///                         write time in unix seconds)
    /// GET /static/deploy/V/Name         protobuf Dictionary&lt;TKey, TValue&gt; of the storage whose
    ///                         TValue's full name is Name, read from Name.json: a JSON object that
    ///                         maps each key to a row whose properties are TValue's public fields
    ///                         (enums by name).
    /// </summary>
    public sealed class Server : IDisposable
    {
        public const string DeployVersion = "11.32";

        static readonly JsonSerializerOptions _jsonOptions = new JsonSerializerOptions { IncludeFields = true, Converters = { new JsonStringEnumConverter() } };

        readonly HttpListener _listener = new HttpListener();
        readonly string _dataDir;
        readonly ServerOptions _options;
        readonly Dictionary<string, Type> _tables = new Dictionary<string, Type>();
        int _lastUserId;

        Server(int port, string dataDir, ServerOptions options)
        {
            Port = port;
            _dataDir = dataDir;
            _options = options ?? new ServerOptions();
            foreach (var type in typeof(AppController).Assembly.GetTypes())
            {
                if (type.BaseType != null && type.BaseType.IsGenericType && type.BaseType.GetGenericTypeDefinition() == typeof(StorageData<,>))
                {
                    var arguments = type.BaseType.GetGenericArguments();
                    _tables[arguments[1].ToString()] = typeof(Dictionary<,>).MakeGenericType(arguments);
                }
            }
        }

        public int Port { get; private set; }

        /// <summary>What GAME_SERVER_URL is set to for the game.</summary>
        public string Url { get { return "http://127.0.0.1:" + Port; } }

        /// <summary>
        /// Starts serving dataDir (the folder that holds static/) on the port; port 0 takes a free one.
        /// </summary>
        public static Server Start(int port, string dataDir, ServerOptions options = null)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            var server = new Server(port, dataDir, options);
            server._listener.Prefixes.Add(server.Url + "/");
            server._listener.Start();
            new Thread(server.Listen) { IsBackground = true }.Start();
            return server;
        }

        public void Dispose()
        {
            _listener.Close();
        }

        void Listen()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                var code = 200;
                byte[] body;
                try
                {
                    body = Answer(context.Request, ref code);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e);
                    code = 500;
                    body = null;
                }
                if (body == null && code == 200)
                    code = 404;
                context.Response.StatusCode = code;
                if (body != null)
                    context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
                Console.WriteLine("{0} {1} -> {2}", context.Request.HttpMethod, context.Request.Url.PathAndQuery, code);
            }
        }

        byte[] Answer(HttpListenerRequest request, ref int code)
        {
            var path = Uri.UnescapeDataString(request.Url.AbsolutePath).Trim('/').Split('/');
            if (path.Length == 1 && path[0] == "enter")
            {
                var userId = int.Parse(request.QueryString["userId"] ?? "0");
                if (userId == 0)
                    userId = Interlocked.Increment(ref _lastUserId);
                return Json(new Dictionary<string, object> { { "status", _options.AuthStatus }, { "userId", userId }, { "time", DateTimeOffset.UtcNow.ToUnixTimeSeconds() } });
            }
            if (path.Length == 1 && path[0] == "deploy")
            {
                if (_options.FailDeploy)
                {
                    code = 500;
                    return null;
                }
                return Json(new Dictionary<string, object> { { "status", 0 }, { "deploy_version", DeployVersion } });
            }
            if (path.Length != 4 || path[0] != "static" || path[1] != "deploy")
                return null;

            var folder = Path.Combine(_dataDir, "static", "deploy", path[2]);
            if (!Directory.Exists(folder))
                return null;
            if (path[3] == "DataScheme")
            {
                var scheme = new DataScheme();
                foreach (var file in Directory.GetFiles(folder, "*.json").OrderBy((file) => file, StringComparer.Ordinal))
                    scheme.dataInfo.Add(new DataSchemeInfo { type = Path.GetFileNameWithoutExtension(file), mtime = new DateTimeOffset(File.GetLastWriteTimeUtc(file)).ToUnixTimeSeconds() });
                return ProtobufDataSerializer.Get.Serialize(scheme);
            }
            var jsonFile = Path.Combine(folder, path[3] + ".json");
            Type tableType;
            if (path[3] == _options.Drop || !_tables.TryGetValue(path[3], out tableType) || !File.Exists(jsonFile))
                return null;
            var table = JsonSerializer.Deserialize(File.ReadAllText(jsonFile), tableType, _jsonOptions);
            return ProtobufDataSerializer.Get.Serialize<object>(table);
        }

        static byte[] Json(Dictionary<string, object> answer)
        {
            return Encoding.UTF8.GetBytes(JsonSerializer.Serialize(answer));
        }
    }
}
