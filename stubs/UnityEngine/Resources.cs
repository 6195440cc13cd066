// Stand-in for the Unity engine: Resources. There are no asset files: a path asks the builder that
// the host registered (EngineHost.RegisterPrefab); without one it gives a blank object named after
// the file that carries the project's MonoBehaviour class of that name, if there is one, whose null
// serialized GameObject/Component fields get blank children (arrays and lists stay null); a path in
// the Textures folder gives a blank Texture named after the file, one in Sounds or Music a blank
// AudioClip so named. A loaded prefab is a template: not in the scene, no lifecycle; Instantiate clones it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Type> ClassByName = new Dictionary<string, Type>();

        public static Object Load(string path)
        {
            if (EngineHost.Assets.TryGetValue(path, out var asset))
                return asset;
            EngineHost.TemplateDepth++;
            try
            {
                asset = EngineHost.Prefabs.TryGetValue(path, out var build)
                    ? build()
                    : path.StartsWith("Textures/")
                    ? new Texture { name = path.Split('/').Last() }
                    : path.StartsWith("Sounds/") || path.StartsWith("Music/")
                    ? new AudioClip { name = path.Split('/').Last() }
                    : Blank(path.Split('/', '\\').Last());
            }
            catch (Exception e)
            {
                EngineHost.Log("prefab " + path, e);
                return null;
            }
            finally { EngineHost.TemplateDepth--; }
            return EngineHost.Assets[path] = asset;
        }

        public static T Load<T>(string path) where T : Object
        {
            var asset = Load(path);
            return asset as T ?? (asset as GameObject)?.GetComponent<T>();
        }

        internal static GameObject Blank(string name)
        {
            var go = new GameObject(name);
            var type = ProjectClass(name);
            if (type != null)
                Fill(go.AddComponent(type), new HashSet<Type> { type });
            return go;
        }

        static Type ProjectClass(string name)
        {
            if (ClassByName.TryGetValue(name, out var type))
                return type;
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                type = types.FirstOrDefault(t => t.Name == name && typeof(MonoBehaviour).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters);
                if (type != null)
                    break;
            }
            if (type != null)
                ClassByName[name] = type;
            return type;
        }

        /// <summary>Gives each null serialized field of a GameObject or Component type a blank child
        /// named after the field (not one hidden from the inspector, which no prefab sets); a component
        /// so made is filled the same way (not its own type again).</summary>
        static void Fill(Component component, HashSet<Type> path)
        {
            for (var t = component.GetType(); !Object.IsCore(t); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    var type = f.FieldType;
                    bool serialized = (f.IsPublic || f.IsDefined(typeof(SerializeField), true)) && !f.IsDefined(typeof(HideInInspector), true);
                    if (!serialized || f.GetValue(component) != null || type.IsAbstract || path.Contains(type)
                        || !(type == typeof(GameObject) || type == typeof(Transform) || typeof(Component).IsAssignableFrom(type) && !Object.IsCore(type)))
                        continue;
                    var child = new GameObject(f.Name);
                    child.transform.SetParent(component.transform);
                    if (type == typeof(GameObject))
                    {
                        f.SetValue(component, child);
                        continue;
                    }
                    var part = type == typeof(Transform) ? child.transform : child.AddComponent(type);
                    f.SetValue(component, part);
                    if (part is Transform)
                        continue;
                    path.Add(type);
                    Fill(part, path);
                    path.Remove(type);
                }
        }
    }
}
