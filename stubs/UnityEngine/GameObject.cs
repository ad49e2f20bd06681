// Stand-in for the Unity engine: GameObject, with its components, active state, tags, Find and messages.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal bool m_Active = true;
        internal bool m_KeepOnLoad;
        internal bool m_Asset;
        readonly Transform m_Transform;

        /// <summary>
        /// Any string is taken here, unlike Unity, which throws when a tag not defined in the
        /// project is assigned.
        /// </summary>
        public string tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            m_Transform = new Transform();
            m_Transform.ResetEngineState(this);
            m_Components.Add(m_Transform);
            PlayerLoop.Track(this);
        }

        public GameObject(string name, params Type[] components) : this(name)
        {
            foreach (Type t in components) AddComponent(t);
        }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }

        public bool activeSelf { get { return m_Active; } }

        public bool activeInHierarchy
        {
            get
            {
                if (m_Destroyed || m_Asset || !m_Active) return false;
                Transform p = m_Transform.parent;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }

        public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

        public void SetActive(bool value)
        {
            if (m_Active == value) return;
            if (value)
            {
                m_Active = true;
                PlayerLoop.Activated(this);
            }
            else
            {
                bool was = activeInHierarchy;
                if (was) PlayerLoop.Deactivating(this);
                m_Active = false;
            }
        }

        // ---- components
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            if (c is MonoBehaviour) Deserialize(c);
            c.ResetEngineState(this);
            m_Components.Add(c);
            foreach (RequireComponent req in type.GetCustomAttributes<RequireComponent>(true))
                foreach (Type needed in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
                    if (needed != null && GetComponent(needed) == null) AddComponent(needed);
            if (c is MonoBehaviour mb)
            {
                PlayerLoop.Register(mb);
                if (activeInHierarchy) PlayerLoop.Wake(mb);
            }
            return c;
        }

        /// <summary>
        /// As Unity's deserialization leaves a new script: its serialized arrays and lists empty rather than null, and its
        /// fields of [Serializable] classes holding an instance.
        /// </summary>
        static void Deserialize(Component script)
        {
            for (Type t = script.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    Type ft = f.FieldType;
                    if (f.GetValue(script) != null || f.IsInitOnly || f.IsNotSerialized || !f.IsPublic && !f.IsDefined(typeof(SerializeField))) continue;
                    if (ft.IsArray) f.SetValue(script, Array.CreateInstance(ft.GetElementType(), 0));
                    else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(script, Activator.CreateInstance(ft));
                    else if (ft.IsClass && !ft.IsGenericType && ft.IsSerializable && !typeof(Object).IsAssignableFrom(ft) && ft.GetConstructor(Type.EmptyTypes) != null && ft != typeof(string))
                        f.SetValue(script, Activator.CreateInstance(ft));
                }
        }

        public T GetComponent<T>() { Component c = GetComponent(typeof(T)); return c == null ? default(T) : (T)(object)c; }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }

        public Component GetComponent(string type)
        {
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && c.GetType().Name == type) return c;
            return null;
        }

        public T[] GetComponents<T>() { return Collect<T>(this, false, true, false); }

        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive)
        {
            T[] all = Collect<T>(this, true, includeInactive, false);
            return all.Length > 0 ? all[0] : default(T);
        }
        public T[] GetComponentsInChildren<T>() { return Collect<T>(this, true, false, false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return Collect<T>(this, true, includeInactive, false); }

        public T GetComponentInParent<T>()
        {
            for (Transform t = m_Transform; t != null; t = t.parent)
            {
                T c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default(T);
        }
        /// <summary>
        /// Inactive objects in the parent chain count here too; Unity's overload without
        /// includeInactive leaves them out.
        /// </summary>
        public T[] GetComponentsInParent<T>() { return Collect<T>(this, false, true, true); }

        internal static T[] Collect<T>(GameObject root, bool children, bool includeInactive, bool parents)
        {
            var found = new List<T>();
            void Visit(GameObject go, bool first)
            {
                if (!includeInactive && !go.activeInHierarchy && !(first && !children)) return;
                foreach (Component c in go.m_Components)
                    if (!c.m_Destroyed && c is T t) found.Add(t);
                if (children)
                    foreach (Transform child in go.m_Transform.m_Children.ToArray()) Visit(child.gameObject, false);
            }
            if (parents)
                for (Transform t = root.m_Transform; t != null; t = t.parent) Visit(t.gameObject, true);
            else Visit(root, true);
            return found.ToArray();
        }

        // ---- finding
        public static GameObject Find(string name)
        {
            if (name == null) return null;
            string path = name.TrimStart('/');
            string[] parts = path.Split('/');
            foreach (GameObject go in PlayerLoop.SceneObjects())
            {
                if (!go.activeInHierarchy || go.name != parts[parts.Length - 1]) continue;
                Transform t = go.m_Transform;
                bool match = true;
                for (int i = parts.Length - 2; i >= 0 && match; i--)
                {
                    t = t.parent;
                    match = t != null && t.name == parts[i];
                }
                if (match && name.StartsWith("/") && t.parent != null) match = false;
                if (match) return go;
            }
            return null;
        }

        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            GameObject[] all = FindGameObjectsWithTag(tag);
            return all.Length > 0 ? all[0] : null;
        }

        /// <summary>
        /// A tag no object has gives an empty array here; Unity throws for a tag not defined in the
        /// project.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            var found = new List<GameObject>();
            foreach (GameObject go in PlayerLoop.SceneObjects())
                if (go.tag == tag && go.activeInHierarchy) found.Add(go);
            return found.ToArray();
        }

        // ---- messages, by reflection on any access level
        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            foreach (Component c in m_Components.ToArray())
                if (c is MonoBehaviour mb && !mb.m_Destroyed)
                    received |= PlayerLoop.Call(mb, methodName, value, true);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public void BroadcastMessage(string methodName) { BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string methodName, object value) { BroadcastMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        /// <summary>
        /// The options are ignored, so a broadcast that reaches no receiver logs nothing here,
        /// while Unity logs an error under RequireReceiver.
        /// </summary>
        public void BroadcastMessage(string methodName, object value, SendMessageOptions options)
        {
            foreach (MonoBehaviour mb in Collect<MonoBehaviour>(this, true, false, false))
                PlayerLoop.Call(mb, methodName, value, true);
        }
    }
}
