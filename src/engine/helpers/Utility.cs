using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using ActionStreetMap.Explorer.Themes;

namespace engine.helpers
{
    public static class Utility
    {
        // Server clock minus local clock, in seconds.
        static long _serverTimeOffset;

        /// <summary>
        /// Unix time in seconds on the server's clock (the local clock until setTime).
        /// </summary>
        public static long Time
        {
            get { return DateTimeOffset.UtcNow.ToUnixTimeSeconds() + _serverTimeOffset; }
        }

        /// <summary>
        /// Takes the server's unix time in seconds.
        /// </summary>
        public static void setTime(long timeStamp)
        {
            _serverTimeOffset = timeStamp - DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        /// <summary>
        /// Day from 7:00 to 20:59 on the local clock, else night.
        /// </summary>
        public static DayTime GetDayTime()
        {
            int hour = DateTime.Now.Hour;
            return hour >= 7 && hour < 21 ? DayTime.Day : DayTime.Night;
        }

        /// <summary>
        /// Every loaded type, generic or not, that derives from the open generic type.
        /// </summary>
        public static List<Type> GetListSubclassByRawGeneric(Type generic)
        {
            var result = new List<Type>();
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types;
                }
                foreach (Type type in types)
                {
                    if (type != null && type != generic && IsSubclassOfRawGeneric(type, generic))
                    {
                        result.Add(type);
                    }
                }
            }
            return result;
        }

        static bool IsSubclassOfRawGeneric(Type type, Type generic)
        {
            for (Type baseType = type.BaseType; baseType != null; baseType = baseType.BaseType)
            {
                if (baseType.IsGenericType && baseType.GetGenericTypeDefinition() == generic)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gives every renderer in the hierarchy under root the shader.
        /// </summary>
        public static void SetShaderRecursive(Transform root, Shader shader)
        {
            Renderer renderer = root.GetComponent<Renderer>();
            if (renderer != null)
            {
                renderer.material.shader = shader;
            }
            for (int i = 0; i < root.childCount; i++)
            {
                SetShaderRecursive(root.GetChild(i), shader);
            }
        }
    }
}
