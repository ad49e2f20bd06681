// Stand-in for the Unity engine: Resources.Load gives what the host registered under that path, else a blank
// placeholder of the asked type (the game's art and prefabs are not in the repository).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> s_Assets = new Dictionary<string, Object>();

        /// <summary>The host registers an asset under a path; a GameObject becomes a prefab (out of the scene).</summary>
        public static void Register(string path, Object asset) { s_Assets[path] = PlayerLoop.Asset(asset); }

        internal static void Reset() { s_Assets.Clear(); }

        /// <summary>Any registered asset; a blank placeholder prefab when nothing is registered.</summary>
        public static Object Load(string path) { return Load(path, s_Assets.TryGetValue(path, out Object found) ? found.GetType() : typeof(GameObject)); }

        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

        public static Object Load(string path, Type type)
        {
            if (s_Assets.TryGetValue(path, out Object found)) return type.IsInstanceOfType(found) ? found : null;
            if (type == typeof(GameObject)) return s_Assets[path] = PlayerLoop.Asset(new GameObject(path));
            if (type == typeof(Object) || type.IsAbstract) return null;
            Object blank = (Object)Activator.CreateInstance(type, true);
            blank.name = path;
            return s_Assets[path] = blank;
        }
    }
}
