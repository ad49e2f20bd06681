// Stand-in for the Unity engine: Component and Behaviour, the parts attached to a GameObject.
using System;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject m_GameObject;

        internal virtual void ResetEngineState(GameObject owner)
        {
            m_GameObject = owner;
            m_Destroyed = false;
        }

        public GameObject gameObject { get { return m_GameObject; } }
        public Transform transform { get { return m_GameObject.transform; } }
        public override string name { get { return m_GameObject.name; } set { m_GameObject.name = value; } }
        public string tag { get { return m_GameObject.tag; } set { m_GameObject.tag = value; } }

        public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return m_GameObject.GetComponent(type); }
        public Component GetComponent(string type) { return m_GameObject.GetComponent(type); }
        public T[] GetComponents<T>() { return m_GameObject.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return m_GameObject.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return m_GameObject.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>() { return m_GameObject.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_GameObject.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return m_GameObject.GetComponentInParent<T>(); }

        public void SendMessage(string methodName) { m_GameObject.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { m_GameObject.SendMessage(methodName, value); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { m_GameObject.SendMessage(methodName, value, options); }
        public void BroadcastMessage(string methodName) { m_GameObject.BroadcastMessage(methodName); }
        public void BroadcastMessage(string methodName, object value) { m_GameObject.BroadcastMessage(methodName, value); }
    }

    public class Behaviour : Component
    {
        bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value) return;
                m_Enabled = value;
                // Only scripts hear of the change, so a disabled AudioSource or Animator here goes
                // on playing or reporting states, where Unity stops a disabled one.
                if (this is MonoBehaviour mb) PlayerLoop.EnabledChanged(mb);
            }
        }
    }
}
