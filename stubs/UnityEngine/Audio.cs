// Stand-in for UnityEngine (Unity engine), headless: AudioSource records what it plays; ParticleSystem records that it plays.
namespace UnityEngine
{
    public sealed class AudioSource : Behaviour
    {
        [SerializeField]
        private AudioClip m_AudioClip;
        [SerializeField]
        private bool m_Loop;
        [SerializeField]
        private float m_Volume = 1f;
        private bool m_bPlaying;
        private float m_fStartTime;

        /// <summary>How many times Play was called (what a test can check, since nothing is heard).</summary>
        public int playCount { get; private set; }

        public AudioClip clip
        {
            get { return m_AudioClip; }
            set { m_AudioClip = value; }
        }

        public bool loop
        {
            get { return m_Loop; }
            set { m_Loop = value; }
        }

        public float volume
        {
            get { return m_Volume; }
            set { m_Volume = Mathf.Clamp01(value); }
        }

        /// <summary>True from Play until the clip's length has passed (a looping clip plays on); needs a clip.</summary>
        public bool isPlaying
        {
            get
            {
                if (!m_bPlaying || m_AudioClip == null || !isActiveAndEnabled)
                {
                    return false;
                }
                return m_Loop || Time.time < m_fStartTime + m_AudioClip.length;
            }
        }

        public void Play()
        {
            playCount++;
            m_bPlaying = true;
            m_fStartTime = Time.time;
        }
    }

    public sealed class ParticleSystem : Component
    {
        [SerializeField]
        private float m_Duration = 1f;
        [SerializeField]
        private bool m_Looping;
        private bool m_bPlaying;
        private float m_fStartTime;

        /// <summary>True from Play until its duration has passed (a looping system plays on) while its object is active.</summary>
        public bool isPlaying
        {
            get
            {
                if (!m_bPlaying || !gameObject.activeInHierarchy)
                {
                    return false;
                }
                return m_Looping || Time.time < m_fStartTime + m_Duration;
            }
        }

        public void Play()
        {
            m_bPlaying = true;
            m_fStartTime = Time.time;
        }

        /// <summary>Prefab keys "duration" (seconds) and "loop".</summary>
        internal override bool ReadPrefabKey(string sKey, System.Text.Json.JsonElement value)
        {
            if (sKey == "duration")
            {
                m_Duration = (float)value.GetDouble();
                return true;
            }
            if (sKey == "loop")
            {
                m_Looping = value.GetBoolean();
                return true;
            }
            return false;
        }
    }
}
