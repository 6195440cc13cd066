// The example that does Unity's part: it gives the data folder, the screen and the location, loads
// scene "Init" with the start object, runs the frames and passes the user's input read from
// standard input, one command a line (see Commands).
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

public static class GameHost
{
    public const float FrameTime = 1f / 30f;

    public static void Main(string[] args)
    {
        Console.OutputEncoding = Encoding.UTF8;
        var dataPath = args.Length > 0 ? args[0] : Path.Combine(Directory.GetCurrentDirectory(), "userdata");
        Boot(dataPath, args.Length > 1 ? Enum.Parse<SystemLanguage>(args[1]) : SystemLanguage.English);
        Run(Console.In, Console.Out);
    }

    /// <summary>Starts the game as Unity would: settings, builders, scene "Init".</summary>
    public static void Boot(string dataPath, SystemLanguage language = SystemLanguage.English)
    {
        EngineHost.Reset();
        Directory.CreateDirectory(dataPath);
        Application.persistentDataPath = dataPath;
        Application.systemLanguage = language;
        Screen.width = 1080;
        Screen.height = 1920;
        Screen.dpi = 440f;
        Builders.Register();
        SceneManager.LoadScene("Init");
        Frames(1);
    }

    /// <summary>Runs frames at the game's frame rate, so that the network has its real time.</summary>
    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            var start = DateTime.UtcNow;
            EngineHost.Frame(FrameTime);
            var left = FrameTime - (DateTime.UtcNow - start).TotalSeconds;
            if (left > 0)
                System.Threading.Thread.Sleep(TimeSpan.FromSeconds(left));
        }
    }

    public static void Wait(float seconds)
    {
        Frames(Mathf.Max(1, (int)(seconds / FrameTime)));
    }

    /// <summary>
    /// Commands: tap [object.]Component.Handler | type Component.field Handler text | touch x y |
    /// drag x1 y1 x2 y2 ... | gps lat lon | gps off | compass degrees | axis name value | photon drop |
    /// catch creatureId | goldbar miniGameId | wait seconds | screen | quit.
    /// </summary>
    public static void Run(TextReader input, TextWriter output)
    {
        string line;
        while ((line = input.ReadLine()) != null)
        {
            var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0].StartsWith("#"))
                continue;
            if (words[0] == "quit")
                break;
            try
            {
                Execute(words, output);
            }
            catch (Exception e)
            {
                output.WriteLine("error: " + e.Message);
            }
            Frames(1);
        }
    }

    static void Execute(string[] w, TextWriter output)
    {
        switch (w[0])
        {
            case "tap":
                Tap(w[1]);
                break;
            case "type":
                var target = w[1].Split('.');
                var owner = Find(target[0]);
                var field = owner.GetType().GetField(target[1], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                ((UIInput)field.GetValue(owner)).value = string.Join(" ", w.Skip(3));
                Tap(target[0] + "." + w[2]);
                break;
            case "touch":
                Drag(F(w[1]), F(w[2]), F(w[1]), F(w[2]));
                break;
            case "drag":
                Drag(w.Skip(1).Select(F).ToArray());
                break;
            case "gps" when w[1] == "off":
                Input.location.isEnabledByUser = false;
                Input.location.status = LocationServiceStatus.Failed;
                break;
            case "gps":
                Input.location.lastData = new LocationInfo { latitude = F(w[1]), longitude = F(w[2]), horizontalAccuracy = 5f,
                    timestamp = (DateTime.UtcNow - DateTime.UnixEpoch).TotalSeconds };
                break;
            case "compass":
                Input.compass.trueHeading = F(w[1]);
                break;
            case "axis":
                Input.SetAxis(string.Join(" ", w.Skip(1).SkipLast(1)), F(w[^1]));
                break;
            case "photon" when w[1] == "drop":
                PhotonNetwork.SimulateConnectionLoss();
                break;
            case "wait":
                Wait(F(w[1]));
                break;
            case "catch":
                CatchBuilders.TapCreature(int.Parse(w[1]));
                break;
            case "goldbar":
                GoldBarBuilders.Open(int.Parse(w[1]));
                break;
            case "screen":
                PrintScreen(output);
                break;
            default:
                output.WriteLine("unknown command: " + w[0]);
                break;
        }
    }

    static float F(string s) { return float.Parse(s, System.Globalization.CultureInfo.InvariantCulture); }

    /// <summary>A tap on a button: the handler that the button is wired to runs on its component
    /// (on the named object when the component is given as object.Component).</summary>
    public static void Tap(string componentAndHandler)
    {
        var parts = componentAndHandler.Split('.');
        var owner = parts.Length > 2 ? Find(parts[1], parts[0]) : Find(parts[0]);
        owner.GetType().GetMethod(parts[parts.Length - 1], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)
            .Invoke(owner, null);
    }

    static MonoBehaviour Find(string typeName, string objectName = null)
    {
        var found = Object.FindObjectsOfType<MonoBehaviour>().FirstOrDefault(mb => mb.GetType().Name == typeName && (objectName == null || mb.name == objectName));
        if (found == null)
            throw new InvalidOperationException("no active " + typeName);
        return found;
    }

    /// <summary>A finger put down at the first point, moved to the second and lifted, over a few frames.</summary>
    public static void Drag(float x1, float y1, float x2, float y2, int steps = 5)
    {
        Drag(new[] { x1, y1, x2, y2 }, steps);
    }

    /// <summary>A finger put down at the first point (x, y), moved through the next ones, a few frames
    /// each, and lifted.</summary>
    public static void Drag(float[] xy, int steps = 5)
    {
        for (int i = 0; i <= steps * (xy.Length / 2 - 1); i++)
        {
            int at = Math.Min(i / steps, xy.Length / 2 - 2) * 2;
            float f = (i - at / 2 * steps) / (float)steps;
            var p = new Vector3(xy[at] + (xy[at + 2] - xy[at]) * f, xy[at + 1] + (xy[at + 3] - xy[at + 1]) * f, 0f);
            Input.mousePosition = p;
            Input.touches = new[] { new Touch { position = p } };
            Input.SetMouseButton(0, true);
            Frames(1);
        }
        Input.SetMouseButton(0, false);
        Input.touches = new Touch[0];
    }

    /// <summary>Prints the active objects that hold the game's components, with their labels' and fields' text; a disabled button is marked,
    /// an audio source has what it plays, a map point has its flat distance and bearing from the player and, on the screen, its screen coordinates.</summary>
    public static void PrintScreen(TextWriter output)
    {
        var player = GameObject.FindWithTag("Player");
        foreach (var go in Object.FindObjectsOfType<Transform>().Select(t => t.gameObject).Where(g => g.transform.parent == null))
            Print(go, 0, output, player, Camera.main);
    }

    static void Print(GameObject go, int depth, TextWriter output, GameObject player, Camera camera)
    {
        if (!go.activeSelf)
            return;
        var label = go.GetComponent<UILabel>();
        var names = go.GetComponents<MonoBehaviour>().Select(c => c.GetType()).Where(t => t.Assembly == typeof(GameHost).Assembly || t.Assembly.GetName().Name == "Game").Select(t => t.Name);
        var input = go.GetComponent<UIInput>();
        var text = label != null && label.text.Length > 0 ? " \"" + label.text + "\"" : input != null ? " \"" + input.value + "\"" : "";
        var button = go.GetComponent<UIButton>();
        if (button != null && !button.isEnabled)
            text += " (disabled)";
        if (go.GetComponent<AudioSource>() is AudioSource audio)
            text += (audio.isPlaying ? " playing " + audio.clip.name : " stopped") + ", one-shots: " + string.Join(" ", audio.oneShots.Select(c => c.name));
        // A point on the map that a touch can hit: how far and which way from the player, and where on the screen.
        var sphere = go.GetComponent<SphereCollider>();
        if (sphere != null && player != null && camera != null)
        {
            var point = camera.WorldToScreenPoint(go.transform.TransformPoint(sphere.center));
            var away = go.transform.position - player.transform.position;
            text += " " + (int)new Vector2(away.x, away.z).magnitude + " m bearing " + (int)((Mathf.Atan2(away.x, away.z) * Mathf.Rad2Deg + 360f) % 360f);
            if (point.z > 0f && point.x >= 0f && point.x < Screen.width && point.y >= 0f && point.y < Screen.height)
                text += " at " + (int)point.x + " " + (int)point.y;
        }
        if (names.Any() || text.Length > 0)
            output.WriteLine(new string(' ', depth * 2) + go.name + (names.Any() ? " [" + string.Join(", ", names) + "]" : "") + text);
        for (int i = 0; i < go.transform.childCount; i++)
            Print(go.transform.GetChild(i).gameObject, depth + 1, output, player, camera);
    }
}
