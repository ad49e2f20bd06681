// Stand-in for the Unity engine: MonoBehaviour (coroutines, Invoke, print) and the yield instructions.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool m_Awoken, m_Started, m_Live;
        internal List<Coroutine> m_Coroutines = new List<Coroutine>();
        internal List<PlayerLoop.Invocation> m_Invokes = new List<PlayerLoop.Invocation>();

        internal override void ResetEngineState(GameObject owner)
        {
            base.ResetEngineState(owner);
            m_Awoken = m_Started = m_Live = false;
            m_Coroutines = new List<Coroutine>();
            m_Invokes = new List<PlayerLoop.Invocation>();
        }

        public static void print(object message) { Debug.Log(message); }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var co = new Coroutine(this, routine);
            m_Coroutines.Add(co);
            co.Resume();
            return co;
        }

        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            object result = PlayerLoop.Invoke(this, methodName, value);
            return result is IEnumerator e ? StartCoroutine(e) : null;
        }

        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.Stop(); }
        public void StopCoroutine(IEnumerator routine)
        {
            foreach (Coroutine co in m_Coroutines.ToArray()) if (co.m_Root == routine) co.Stop();
        }
        public void StopCoroutine(string methodName)
        {
            // Matches every coroutine whose iterator type name contains the method name in angle
            // brackets, so it also stops coroutines started from an IEnumerator; Unity stops only
            // those started with the string overload.
            foreach (Coroutine co in m_Coroutines.ToArray()) if (co.m_Root.GetType().Name.Contains("<" + methodName + ">")) co.Stop();
        }
        public void StopAllCoroutines() { foreach (Coroutine co in m_Coroutines.ToArray()) co.Stop(); }

        public void Invoke(string methodName, float time) { m_Invokes.Add(new PlayerLoop.Invocation(methodName, Time.time + time, -1f)); }
        public void CancelInvoke() { m_Invokes.Clear(); }
        public void CancelInvoke(string methodName) { m_Invokes.RemoveAll(i => i.method == methodName); }
        public bool IsInvoking() { return m_Invokes.Count > 0; }
        public bool IsInvoking(string methodName) { return m_Invokes.Exists(i => i.method == methodName); }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForFixedUpdate : YieldInstruction { }

    /// <summary>A running coroutine: a stack of iterators (a nested coroutine is pushed) and what it waits for.</summary>
    public sealed class Coroutine : YieldInstruction
    {
        readonly MonoBehaviour m_Owner;
        internal readonly IEnumerator m_Root;
        readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        object m_Wait;
        float m_WaitUntil;
        int m_ResumedFrame;
        internal bool m_Done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_Owner = owner;
            m_Root = routine;
            m_Stack.Push(routine);
        }

        internal void Stop()
        {
            m_Done = true;
            m_Owner.m_Coroutines.Remove(this);
        }

        internal bool Ready()
        {
            switch (m_Wait)
            {
                case WaitForSeconds _: return Time.time >= m_WaitUntil;
                case AsyncOperation op: return op.isDone;
                case Coroutine co: return co.m_Done;
                // Anything else, including null, WaitForEndOfFrame and WaitForFixedUpdate, lets
                // the coroutine go on in any later frame; Unity resumes WaitForEndOfFrame at the
                // end of the same frame and WaitForFixedUpdate after the next physics step.
                default: return Time.frameCount > m_ResumedFrame;
            }
        }

        /// <summary>Runs the routine to its next yield.</summary>
        internal void Resume()
        {
            m_ResumedFrame = Time.frameCount;
            while (!m_Done)
            {
                IEnumerator top = m_Stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    more = false;
                    m_Stack.Clear();
                }
                if (!more)
                {
                    if (m_Stack.Count > 0) m_Stack.Pop();
                    if (m_Stack.Count == 0) { Stop(); return; }
                    continue;
                }
                object current = top.Current;
                if (current is IEnumerator nested) { m_Stack.Push(nested); continue; }
                m_Wait = current;
                if (current is WaitForSeconds w) m_WaitUntil = Time.time + w.m_Seconds;
                return;
            }
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
        public int priority;
    }
}
