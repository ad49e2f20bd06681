// Stand-in for the Unity engine: the player's frame loop and scene loading, for the host's part (the host program
// or a test registers the scenes and the build order, then steps frames). Messages are called the way Unity calls
// them: by name, on any access level, Awake/OnEnable when an object becomes active, Start before the first Update,
// then Update, coroutines and Invoke, LateUpdate, OnGUI, and at the end of the frame Destroy and scene loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        internal sealed class Invocation
        {
            internal readonly string method;
            internal float due;
            internal readonly float repeat;
            internal Invocation(string method, float due, float repeat) { this.method = method; this.due = due; this.repeat = repeat; }
        }

        static readonly List<GameObject> s_Objects = new List<GameObject>();
        static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        static readonly List<KeyValuePair<Object, float>> s_DestroyQueue = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<string, Action> s_Scenes = new Dictionary<string, Action>();
        static readonly List<string> s_BuildOrder = new List<string>();
        static readonly Dictionary<(Type, string), MethodInfo[]> s_Methods = new Dictionary<(Type, string), MethodInfo[]>();
        static string s_PendingScene;
        static AsyncOperation s_PendingOperation;
        static int s_Building;

        /// <summary>Each scene loaded, by name, in order (the host prints them; tests read them).</summary>
        public static readonly List<string> LoadedScenes = new List<string>();

        /// <summary>Exceptions a script threw from a message the engine called (Unity logs them and goes on).</summary>
        public static readonly List<Exception> Errors = new List<Exception>();

        public static event Action<string> SceneLoaded;

        public static string CurrentScene { get; private set; } = "";
        public static int CurrentSceneIndex { get; private set; } = -1;

        // ---- host set-up
        public static void RegisterScene(string name, Action build) { s_Scenes[name] = build; }

        public static void SetBuildOrder(params string[] names)
        {
            s_BuildOrder.Clear();
            s_BuildOrder.AddRange(names);
        }

        internal static string SceneName(int index) { return index >= 0 && index < s_BuildOrder.Count ? s_BuildOrder[index] : null; }
        internal static int SceneIndex(string name) { return s_BuildOrder.IndexOf(name); }

        /// <summary>Loads a scene now, as the player loads the first scene at start.</summary>
        public static void LoadScene(string name)
        {
            s_PendingScene = name;
            FinishLoad();
        }

        /// <summary>Builds objects as a scene does: Awake and OnEnable are sent once all of them are made.</summary>
        public static void Build(Action build)
        {
            var before = new HashSet<GameObject>(s_Objects);
            s_Building++;
            try { build(); }
            finally { s_Building--; }
            if (s_Building > 0) return;
            foreach (GameObject go in s_Objects.ToArray())
                if (!before.Contains(go) && go.transform.parent == null) Activated(go);
        }

        /// <summary>Takes an object out of the scene: an asset (prefab) that is only copied, never run.</summary>
        public static T Asset<T>(T obj) where T : Object
        {
            GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
            if (go != null)
                foreach (Transform t in go.GetComponentsInChildren<Transform>(true))
                {
                    t.gameObject.m_Asset = true;
                    s_Objects.Remove(t.gameObject);
                }
            return obj;
        }

        /// <summary>Destroys every object and clears the time, the scenes and the input: a fresh player.</summary>
        public static void Reset()
        {
            foreach (GameObject go in s_Objects.ToArray()) if (go.transform.parent == null) DestroyNow(go);
            s_Objects.Clear();
            s_Behaviours.Clear();
            s_DestroyQueue.Clear();
            s_Scenes.Clear();
            s_BuildOrder.Clear();
            s_PendingScene = null;
            s_PendingOperation = null;
            LoadedScenes.Clear();
            Errors.Clear();
            SceneLoaded = null;
            CurrentScene = "";
            CurrentSceneIndex = -1;
            Time.Reset();
            Input.Reset();
            Resources.Reset();
            Application.Reset();
            Random.InitState(12345);
        }

        // ---- the frame
        public static void Step(float deltaTime = 1f / 30f)
        {
            Time.Advance(deltaTime);
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                if (Live(mb) && !mb.m_Started)
                {
                    mb.m_Started = true;
                    Send(mb, "Start");
                }
            if (Time.timeScale > 0f) Each("FixedUpdate");
            Each("Update");
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
            {
                if (mb.m_Destroyed || !mb.gameObject.activeInHierarchy) continue;
                foreach (Invocation inv in mb.m_Invokes.ToArray())
                    if (Time.time >= inv.due && mb.m_Invokes.Contains(inv))
                    {
                        if (inv.repeat > 0f) inv.due += inv.repeat; else mb.m_Invokes.Remove(inv);
                        Send(mb, inv.method);
                    }
                foreach (Coroutine co in mb.m_Coroutines.ToArray())
                    if (!co.m_Done && co.Ready()) co.Resume();
            }
            Each("LateUpdate");
            Each("OnGUI");
            GUI.EndFrame();
            EndOfFrame();
            Input.EndFrame();
        }

        /// <summary>Steps frames of the given length until the given seconds of real time have passed.</summary>
        public static void Run(float seconds, float deltaTime = 1f / 30f)
        {
            for (float t = 0f; t < seconds - 1e-4f; t += deltaTime) Step(deltaTime);
        }

        /// <summary>Sends OnApplicationFocus to every live script, as the player does when the app loses or regains focus.</summary>
        public static void Focus(bool hasFocus) { Broadcast("OnApplicationFocus", hasFocus); }

        /// <summary>Quits: OnApplicationQuit to every live script, then the save data is written.</summary>
        public static void Quit()
        {
            Broadcast("OnApplicationQuit", null);
            PlayerPrefs.Save();
        }

        static void Each(string message)
        {
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                if (mb.m_Started && Live(mb)) Send(mb, message);
        }

        static void Broadcast(string message, object arg)
        {
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                if (Live(mb)) Call(mb, message, arg, false);
        }

        static bool Live(MonoBehaviour mb) { return !mb.m_Destroyed && mb.enabled && mb.m_Awoken && mb.gameObject.activeInHierarchy; }

        static void EndOfFrame()
        {
            foreach (var entry in s_DestroyQueue.ToArray())
                if (Time.time >= entry.Value)
                {
                    s_DestroyQueue.Remove(entry);
                    DestroyNow(entry.Key);
                }
            if (s_PendingScene != null) FinishLoad();
        }

        static void FinishLoad()
        {
            string name = s_PendingScene;
            AsyncOperation op = s_PendingOperation;
            s_PendingScene = null;
            s_PendingOperation = null;
            foreach (GameObject go in s_Objects.ToArray())
                if (go.transform.parent == null && !go.m_KeepOnLoad) DestroyNow(go);
            s_DestroyQueue.RemoveAll(e => e.Key.m_Destroyed);
            CurrentScene = name;
            CurrentSceneIndex = SceneIndex(name);
            LoadedScenes.Add(name);
            SceneLoaded?.Invoke(name);
            if (s_Scenes.TryGetValue(name, out Action build)) Build(build);
            Broadcast("OnLevelWasLoaded", CurrentSceneIndex);
            if (op != null)
            {
                op.progress = 1f;
                op.isDone = true;
            }
        }

        internal static AsyncOperation RequestLoad(string name)
        {
            if (name == null) { Debug.LogError("Scene couldn't be loaded: not in the build order"); return null; }
            s_PendingScene = name;
            s_PendingOperation = new AsyncOperation();
            return s_PendingOperation;
        }

        // ---- object bookkeeping
        internal static void Track(GameObject go) { s_Objects.Add(go); }
        internal static void Register(MonoBehaviour mb) { s_Behaviours.Add(mb); }
        internal static IEnumerable<GameObject> SceneObjects() { return s_Objects.ToArray(); }

        /// <summary>Awake (once) and OnEnable for a script whose object is active.</summary>
        internal static void Wake(MonoBehaviour mb)
        {
            if (s_Building > 0 || mb.m_Destroyed) return;
            if (!mb.m_Awoken)
            {
                mb.m_Awoken = true;
                Send(mb, "Awake");
            }
            if (mb.enabled && !mb.m_Live && !mb.m_Destroyed && mb.gameObject.activeInHierarchy)
            {
                mb.m_Live = true;
                Send(mb, "OnEnable");
            }
        }

        /// <summary>An object became active in the hierarchy: wake every script below it that is now active.</summary>
        internal static void Activated(GameObject go)
        {
            if (!go.activeInHierarchy) return;
            foreach (Component c in go.m_Components.ToArray())
                if (c is MonoBehaviour mb && go.activeInHierarchy) Wake(mb);
            foreach (Transform child in go.transform.m_Children.ToArray())
                Activated(child.gameObject);
        }

        /// <summary>An object is about to go inactive: OnDisable below it, and its coroutines stop.</summary>
        internal static void Deactivating(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
                if (c is MonoBehaviour mb)
                {
                    mb.StopAllCoroutines();
                    if (mb.m_Live)
                    {
                        mb.m_Live = false;
                        Send(mb, "OnDisable");
                    }
                }
            foreach (Transform child in go.transform.m_Children.ToArray())
                if (child.gameObject.m_Active) Deactivating(child.gameObject);
        }

        internal static void EnabledChanged(MonoBehaviour mb)
        {
            if (!mb.gameObject.activeInHierarchy || !mb.m_Awoken && s_Building > 0) return;
            if (mb.enabled) Wake(mb);
            else if (mb.m_Live)
            {
                mb.m_Live = false;
                Send(mb, "OnDisable");
            }
        }

        internal static void QueueDestroy(Object obj, float t) { s_DestroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + t)); }

        internal static void DestroyNow(Object obj)
        {
            if (obj.m_Destroyed) return;
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform.m_Children.ToArray()) DestroyNow(child.gameObject);
                foreach (Component c in go.m_Components.ToArray()) DestroyNow(c);
                go.transform.DetachFromParent();
                go.m_Destroyed = true;
                s_Objects.Remove(go);
            }
            else if (obj is Component c)
            {
                if (c is MonoBehaviour mb)
                {
                    mb.StopAllCoroutines();
                    mb.CancelInvoke();
                    if (mb.m_Live)
                    {
                        mb.m_Live = false;
                        Send(mb, "OnDisable");
                    }
                    if (mb.m_Awoken) Send(mb, "OnDestroy");
                    s_Behaviours.Remove(mb);
                }
                c.m_Destroyed = true;
                if (!(c is Transform)) c.gameObject.m_Components.Remove(c);
            }
            else obj.m_Destroyed = true;
        }

        // ---- calling scripts' messages
        static MethodInfo[] Methods(Type type, string name)
        {
            lock (s_Methods)
            {
                if (s_Methods.TryGetValue((type, name), out MethodInfo[] found)) return found;
                var list = new List<MethodInfo>();
                for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (m.Name == name && m.GetParameters().Length <= 1 && !list.Exists(x => x.GetBaseDefinition() == m.GetBaseDefinition()))
                            list.Add(m);
                return s_Methods[(type, name)] = list.ToArray();
            }
        }

        /// <summary>Calls a message the engine sends: an exception is logged and the frame goes on, as in Unity.</summary>
        static void Send(MonoBehaviour mb, string name) { Call(mb, name, null, false); }

        /// <summary>Calls the method of that name; an IEnumerator result runs as a coroutine. Returns whether one was found.</summary>
        internal static bool Call(MonoBehaviour mb, string name, object arg, bool rethrow)
        {
            MethodInfo[] methods = Methods(mb.GetType(), name);
            if (methods.Length == 0) return false;
            MethodInfo m = Array.Find(methods, x => x.GetParameters().Length == 1 && (arg == null || x.GetParameters()[0].ParameterType.IsInstanceOfType(arg)))
                ?? Array.Find(methods, x => x.GetParameters().Length == 0) ?? methods[0];
            object[] args = m.GetParameters().Length == 0 ? null : new[] { arg };
            try
            {
                object result = m.Invoke(mb, args);
                if (result is IEnumerator routine) mb.StartCoroutine(routine);
            }
            catch (TargetInvocationException e)
            {
                if (rethrow) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                Errors.Add(e.InnerException);
                Debug.LogException(e.InnerException);
            }
            return true;
        }

        internal static object Invoke(MonoBehaviour mb, string name, object arg)
        {
            MethodInfo[] methods = Methods(mb.GetType(), name);
            if (methods.Length == 0) return null;
            MethodInfo m = methods[0];
            return m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { arg });
        }
    }
}
