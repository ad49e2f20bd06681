// Stand-in for the Unity engine: Animator (keeps its parameters and its current state, which changes by Play —
// the state machine itself is an asset, so the host plays a state where Unity's transitions would), and the
// legacy Animation component.
using System.Collections.Generic;

namespace UnityEngine
{
    public class RuntimeAnimatorController : Object { }

    public struct AnimatorStateInfo
    {
        internal string m_Name;
        public bool IsName(string name) { return m_Name == name; }
    }

    public struct AnimatorTransitionInfo
    {
        public float normalizedTime { get; internal set; }
    }

    public class Animator : Behaviour
    {
        Dictionary<string, bool> m_Bools = new Dictionary<string, bool>();
        string m_State = "";

        /// <summary>A copy (Instantiate) keeps the original's parameters in its own set.</summary>
        internal override void ResetEngineState(GameObject owner)
        {
            base.ResetEngineState(owner);
            m_Bools = new Dictionary<string, bool>(m_Bools);
        }

        public float speed = 1f;
        public RuntimeAnimatorController runtimeAnimatorController;

        public void SetBool(string name, bool value) { m_Bools[name] = value; }
        public bool GetBool(string name) { return m_Bools.TryGetValue(name, out bool v) && v; }

        public void Play(string stateName) { m_State = stateName; }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo { m_Name = m_State }; }

        /// <summary>No transition is ever under way: state changes are immediate.</summary>
        public AnimatorTransitionInfo GetAnimatorTransitionInfo(int layerIndex) { return new AnimatorTransitionInfo(); }
    }

    public class AnimationState
    {
        public float speed = 1f;
    }

    public class Animation : Behaviour
    {
        Dictionary<string, AnimationState> m_States = new Dictionary<string, AnimationState>();

        /// <summary>A copy (Instantiate) keeps the original's clip speeds in states of its own.</summary>
        internal override void ResetEngineState(GameObject owner)
        {
            base.ResetEngineState(owner);
            var states = new Dictionary<string, AnimationState>();
            foreach (var kv in m_States) states[kv.Key] = new AnimationState { speed = kv.Value.speed };
            m_States = states;
        }

        public AnimationState this[string name]
        {
            get { return m_States.TryGetValue(name, out AnimationState state) ? state : m_States[name] = new AnimationState(); }
        }

        /// <summary>The clip last played ("" for the default clip), or null.</summary>
        public string playing;

        public bool Play() { return Play(""); }
        public bool Play(string animation)
        {
            playing = animation;
            return true;
        }
    }
}
