// Stand-in for the Unity engine: UnityEngine.Object, the base of every engine object, with Unity's null
// rules (a destroyed object compares equal to null and converts to false), Instantiate and Destroy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string m_Name;
        internal bool m_Destroyed;
        static int s_NextId;
        int m_Id = ++s_NextId;

        public virtual string name { get { return m_Name; } set { m_Name = value; } }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_Destroyed; }

        public static implicit operator bool(Object o) { return !IsNull(o); }

        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public override bool Equals(object other)
        {
            if (other == null) return IsNull(this);
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode() { return m_Id; }

        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        // ---- Instantiate: copies a GameObject with its children and components; references into the copied
        // tree point at the copies.
        public static Object Instantiate(Object original) { return Clone(original, null, null); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Clone(original, position, rotation); }

        static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject sourceGo = original as GameObject ?? (original as Component)?.gameObject;
            if (sourceGo == null)
            {
                Object copy = (Object)original.MemberwiseClone();
                copy.m_Id = ++s_NextId;
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject rootCopy = CopyTree(sourceGo, map);
            rootCopy.name = sourceGo.name + "(Clone)";
            foreach (Object copy in map.Values)
                if (copy is Component c) Remap(c, map);
            if (position.HasValue) rootCopy.transform.position = position.Value;
            if (rotation.HasValue) rootCopy.transform.rotation = rotation.Value;
            PlayerLoop.Activated(rootCopy);
            return original is Component ? map[original] : rootCopy;
        }

        static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name);
            go.tag = source.tag;
            go.layer = source.layer;
            go.m_Active = source.m_Active;
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localRotation = source.transform.localRotation;
            go.transform.localScale = source.transform.localScale;
            map[source] = go;
            map[source.transform] = go.transform;
            foreach (Component c in source.m_Components)
            {
                if (c is Transform) continue;
                Component copy = (Component)c.MemberwiseClone();
                copy.m_Id = ++s_NextId;
                copy.ResetEngineState(go);
                go.m_Components.Add(copy);
                map[c] = copy;
                if (copy is MonoBehaviour mb) PlayerLoop.Register(mb);
            }
            foreach (Transform child in source.transform.m_Children.ToArray())
                CopyTree(child.gameObject, map).transform.SetParent(go.transform, false);
            return go;
        }

        static void Remap(Component copy, Dictionary<Object, Object> map)
        {
            // Rewires only fields declared in types outside this assembly, and of those only
            // fields that hold an engine object directly, arrays and List<> fields; a reference
            // held inside any other object, such as a nested serializable class, still points into
            // the original tree, while Unity rewires those too.
            for (Type t = copy.GetType(); t != null && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = f.GetValue(copy);
                    if (value is Object o && map.TryGetValue(o, out Object mapped)) f.SetValue(copy, mapped);
                    else if (value is Array array && f.FieldType.IsArray)
                    {
                        Array fresh = (Array)array.Clone();
                        for (int i = 0; i < fresh.Length; i++)
                            if (fresh.GetValue(i) is Object e && map.TryGetValue(e, out Object m)) fresh.SetValue(m, i);
                        f.SetValue(copy, fresh);
                    }
                    else if (value is IList list && f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>))
                    {
                        IList fresh = (IList)Activator.CreateInstance(f.FieldType);
                        foreach (object e in list) fresh.Add(e is Object eo && map.TryGetValue(eo, out Object m) ? m : e);
                        f.SetValue(copy, fresh);
                    }
                }
        }

        // ---- Destroy: at the end of the frame, or after t seconds of scaled time.
        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (!IsNull(obj)) PlayerLoop.QueueDestroy(obj, t);
        }
        public static void DestroyImmediate(Object obj) { if (!IsNull(obj)) PlayerLoop.DestroyNow(obj); }
        /// <summary>
        /// The flag is ignored; Unity refuses to destroy an asset unless it is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) { DestroyImmediate(obj); }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            // For a child object this marks its root to be kept; Unity keeps only root objects and
            // for a child logs a warning instead.
            if (go != null) go.transform.root.gameObject.m_KeepOnLoad = true;
        }

        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object FindObjectOfType(Type type)
        {
            Object[] all = FindObjectsOfType(type);
            return all.Length > 0 ? all[0] : null;
        }
        public static T[] FindObjectsOfType<T>() where T : Object { return Array.ConvertAll(FindObjectsOfType(typeof(T)), o => (T)o); }
        public static Object[] FindObjectsOfType(Type type)
        {
            var found = new List<Object>();
            foreach (GameObject go in PlayerLoop.SceneObjects())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) found.Add(go);
                foreach (Component c in go.m_Components)
                    if (type.IsInstanceOfType(c) && (!(c is Behaviour b) || b.enabled)) found.Add(c);
            }
            return found.ToArray();
        }
    }
}
