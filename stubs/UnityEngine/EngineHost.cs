// Stand-in for the Unity engine's player loop: the control surface through which the host and tests
// run frames and give the scenes and prefabs that Unity would load from the project's assets.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        /// <summary>Raised each frame after Start and before Update with the frame's delta time (the physics step).</summary>
        public static event Action<float> BeforeUpdate;

        internal static readonly List<GameObject> Live = new List<GameObject>();
        internal static readonly List<MonoBehaviour> Behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> Coroutines = new List<Coroutine>();
        internal static readonly List<(MonoBehaviour owner, string method, double at)> Invokes = new List<(MonoBehaviour, string, double)>();
        internal static readonly List<Object> ToDestroy = new List<Object>();
        internal static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        internal static readonly Dictionary<string, Func<GameObject>> Prefabs = new Dictionary<string, Func<GameObject>>();
        internal static readonly Dictionary<string, Object> Assets = new Dictionary<string, Object>();
        static readonly Dictionary<(Type, string), MethodInfo> Methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Above zero while a prefab is built: new objects are templates.</summary>
        internal static int TemplateDepth;
        /// <summary>Above zero while a scene or a clone is put together: Awake/OnEnable wait until it is whole.</summary>
        internal static int HoldDepth;
        internal static int FrameCount;
        internal static string ActiveScene = "", PendingScene;

        #region Control surface
        public static void RegisterScene(string sceneName, Action build) { Scenes[sceneName] = build; }

        public static void RegisterPrefab(string resourcesPath, Func<GameObject> build)
        {
            Prefabs[resourcesPath] = build;
            Assets.Remove(resourcesPath);
        }

        /// <summary>The blank prefab that Resources.Load gives for a path without a builder (see
        /// Resources), for a builder that completes it.</summary>
        public static GameObject Blank(string name)
        {
            TemplateDepth++;
            try { return Resources.Blank(name); }
            finally { TemplateDepth--; }
        }

        /// <summary>Advances one frame: scene load, Start, BeforeUpdate, Update, coroutines, LateUpdate,
        /// Invokes, OnGUI, end-of-frame coroutines, then the objects destroyed this frame go.</summary>
        public static void Frame(float deltaTime = 1f / 30f)
        {
            FrameCount++;
            Time.Advance(deltaTime);
            if (PendingScene != null)
                LoadPendingScene();
            foreach (var mb in Behaviours.ToArray())
                if (mb._on && !mb._started)
                {
                    mb._started = true;
                    Call(mb, "Start");
                }
            // Runs once per frame with the frame's delta, unlike Unity, whose fixed step runs zero
            // or more times per frame at Time.fixedDeltaTime.
            if (BeforeUpdate != null)
                foreach (Action<float> step in BeforeUpdate.GetInvocationList())
                    try { step(deltaTime); }
                    catch (Exception e) { Log("BeforeUpdate", e); }
            Each("Update");
            Resume(false);
            Each("LateUpdate");
            foreach (var i in Invokes.ToArray())
                if (i.owner._destroyed || i.at <= Time.now)
                {
                    Invokes.Remove(i);
                    if (!i.owner._destroyed)
                        Call(i.owner, i.method);
                }
            Each("OnGUI");
            Resume(true);
            Input.EndFrame();
            while (ToDestroy.Count > 0)
            {
                var o = ToDestroy[0];
                ToDestroy.RemoveAt(0);
                DestroyNow(o);
            }
        }

        /// <summary>Drops every object, scene, builder and loaded prefab, and the time and input state.</summary>
        public static void Reset()
        {
            foreach (var go in Live)
                Drop(go);
            foreach (var asset in Assets.Values)
                if (asset is GameObject go)
                    Drop(go);
            Live.Clear();
            Behaviours.Clear();
            Coroutines.Clear();
            Invokes.Clear();
            ToDestroy.Clear();
            Scenes.Clear();
            Prefabs.Clear();
            Assets.Clear();
            ActiveScene = "";
            PendingScene = null;
            TemplateDepth = HoldDepth = FrameCount = 0;
            Time.Reset();
            Input.Reset();
            PlayerPrefs.Unload();
        }
        #endregion

        #region Lifecycle
        static void Each(string message)
        {
            foreach (var mb in Behaviours.ToArray())
                if (mb._on && mb._started)
                    Call(mb, message);
        }

        static void Resume(bool endOfFrame)
        {
            foreach (var c in Coroutines.ToArray())
            {
                if (c._owner._destroyed)
                    c._done = true;
                if (!c._done && c._endOfFrame == endOfFrame && (endOfFrame || c.Ready))
                    c.Step();
                if (c._done)
                    Coroutines.Remove(c);
            }
        }

        /// <summary>Brings a behaviour's Awake/OnEnable/OnDisable up to date with its object's state.</summary>
        internal static void Sync(MonoBehaviour mb)
        {
            var go = mb._gameObject;
            if (HoldDepth > 0 || mb._destroyed || !go.IsLive)
                return;
            if (go.activeInHierarchy && !mb._awoken)
            {
                mb._awoken = true;
                Call(mb, "Awake");
            }
            bool active = go.activeInHierarchy;
            bool on = active && mb._enabled;
            if (on == mb._on)
                return;
            mb._on = on;
            if (!active)
                foreach (var c in Coroutines)
                    if (ReferenceEquals(c._owner, mb))
                        c._done = true;
            Call(mb, on ? "OnEnable" : "OnDisable");
        }

        internal static void SyncTree(GameObject go)
        {
            if (HoldDepth > 0 || !go.IsLive)
                return;
            foreach (var mb in go._components.OfType<MonoBehaviour>().ToArray())
                Sync(mb);
            foreach (var child in go.transform._children.ToArray())
                SyncTree(child._gameObject);
        }

        internal static void DestroyNow(Object o)
        {
            if (o._destroyed)
                return;
            // A Transform falls through to the last branch and is only marked destroyed, unlike
            // Unity, which refuses to destroy a Transform and logs an error.
            if (o is GameObject go)
            {
                var all = new List<GameObject>();
                Collect(go, all);
                var behaviours = all.SelectMany(g => g._components.OfType<MonoBehaviour>()).ToArray();
                foreach (var mb in behaviours)
                    Disable(mb);
                foreach (var mb in behaviours)
                    if (mb._awoken)
                        Call(mb, "OnDestroy");
                // Objects those callbacks put under it go with it too.
                all.Clear();
                Collect(go, all);
                foreach (var g in all)
                {
                    Drop(g);
                    Live.Remove(g);
                }
                Behaviours.RemoveAll(mb => mb._destroyed);
                go.transform._parent?._children.Remove(go.transform);
                go.transform._parent = null;
            }
            else if (o is Component c && !(c is Transform))
            {
                if (c is MonoBehaviour mb)
                {
                    Disable(mb);
                    if (mb._awoken)
                        Call(mb, "OnDestroy");
                    Behaviours.Remove(mb);
                }
                c._destroyed = true;
                c._gameObject._components.Remove(c);
            }
            else
                o._destroyed = true;
        }

        static void Disable(MonoBehaviour mb)
        {
            if (!mb._on)
                return;
            mb._on = false;
            Call(mb, "OnDisable");
        }

        static void Collect(GameObject go, List<GameObject> all)
        {
            all.Add(go);
            foreach (var child in go.transform._children)
                Collect(child._gameObject, all);
        }

        /// <summary>Marks an object and what it holds destroyed, with no messages.</summary>
        static void Drop(GameObject go)
        {
            go._destroyed = true;
            foreach (var c in go._components)
                c._destroyed = true;
            foreach (var child in go.transform._children)
                Drop(child._gameObject);
        }

        static void LoadPendingScene()
        {
            var scene = PendingScene;
            PendingScene = null;
            foreach (var go in Live.Where(g => g.transform._parent is null && !g._dontDestroy).ToArray())
                DestroyNow(go);
            ActiveScene = scene;
            if (!Scenes.TryGetValue(scene, out var build))
                return;
            HoldDepth++;
            try { build(); }
            catch (Exception e) { Log("scene " + scene, e); }
            finally { HoldDepth--; }
            foreach (var mb in Behaviours.ToArray())
                Sync(mb);
        }
        #endregion

        #region Messages
        /// <summary>Calls the named method (any access level, no parameter or one taking arg); an
        /// exception is logged to stderr and the caller goes on. An IEnumerator result runs as a coroutine.</summary>
        internal static void Call(MonoBehaviour target, string method, object arg = null)
        {
            var m = Method(target.GetType(), method);
            if (m == null)
                return;
            try
            {
                // Any message that returns IEnumerator starts a coroutine here, unlike Unity,
                // where only some messages, such as Start, can be coroutines.
                if (m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg }) is System.Collections.IEnumerator routine)
                    target.StartCoroutine(routine);
            }
            catch (Exception e)
            {
                Log(target.GetType().Name + "." + method, e is TargetInvocationException && e.InnerException != null ? e.InnerException : e);
            }
        }

        static MethodInfo Method(Type type, string name)
        {
            if (Methods.TryGetValue((type, name), out var m))
                return m;
            for (var t = type; m == null && t != null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(x => x.Name == name && !x.IsGenericMethodDefinition && x.GetParameters().Length <= 1);
            return Methods[(type, name)] = m;
        }

        internal static void Log(string where, Exception e)
        {
            // Writes to standard error, unlike Unity, which reports exceptions thrown in script
            // messages through its own log.
            Console.Error.WriteLine("Exception in " + where + ": " + e);
        }
        #endregion
    }
}
