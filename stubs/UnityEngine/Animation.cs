// Stand-in for the Unity engine: Animator (keeps its parameters and its current state, which changes by Play or at
// the end of a CrossFade — the state machine itself is an asset, so the host plays a state or starts a transition
// where Unity's controller would), and the legacy Animation component.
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
        string m_State = "", m_Next;
        float m_FadeStart, m_FadeLength;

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

        public void Play(string stateName) { m_State = stateName; m_Next = null; }

        /// <summary>Starts a transition to the state, which takes over once the duration (seconds of scaled time: the
        /// states have no clips here) has run.</summary>
        public void CrossFade(string stateName, float duration)
        {
            m_Next = stateName;
            m_FadeStart = Time.time;
            m_FadeLength = duration;
        }

        /// <summary>How much of the transition under way is done (0 when none is); a finished one ends here.</summary>
        float Fade()
        {
            if (m_Next == null) return 0f;
            float done = m_FadeLength > 0f ? (Time.time - m_FadeStart) / m_FadeLength : 1f;
            if (done < 1f) return done;
            Play(m_Next);
            return 0f;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { Fade(); return new AnimatorStateInfo { m_Name = m_State }; }

        public AnimatorTransitionInfo GetAnimatorTransitionInfo(int layerIndex) { return new AnimatorTransitionInfo { normalizedTime = Fade() }; }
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
