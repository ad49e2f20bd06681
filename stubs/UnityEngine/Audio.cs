// Stand-in for the Unity engine: audio sources and clips; a source plays for its clip's length and makes no sound.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length { get; set; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool mute;
        public bool loop;
        float m_PlayingUntil = float.NegativeInfinity;

        /// <summary>How many times Play or PlayOneShot was called.</summary>
        public int playCount;

        public bool isPlaying { get { return Time.time < m_PlayingUntil; } }

        public void Play()
        {
            playCount++;
            if (clip != null) m_PlayingUntil = loop ? float.PositiveInfinity : Time.time + clip.length;
        }

        public void PlayOneShot(AudioClip oneShot)
        {
            playCount++;
            if (oneShot != null) m_PlayingUntil = Mathf.Max(m_PlayingUntil, Time.time + oneShot.length);
        }

        public void Stop() { m_PlayingUntil = float.NegativeInfinity; }
    }
}
