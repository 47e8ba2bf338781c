// Stand-in for UnityEngine's sound (AudioSource, AudioClip) and video (VideoPlayer): no sound or picture; a clip "plays" for its length of game time.
using System;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length { get; set; }
    }

    public sealed class AudioSource : Behaviour
    {
        float m_startedAt = -1f;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        /// <summary>
        /// This stub ignores pitch: the clip counts as playing for exactly its length of game time,
        /// while in Unity a higher or lower pitch shortens or lengthens playback.
        /// </summary>
        public bool isPlaying { get { return m_startedAt >= 0f && clip != null && (loop || Time.time - m_startedAt < clip.length); } }

        public void Play() { m_startedAt = Time.time; }
        public void PlayOneShot(AudioClip clip) { }
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
        public void Stop() { m_startedAt = -1f; }
        /// <summary>
        /// Pause here forgets the play position, just as Stop does, while Unity keeps the position
        /// so that playback can resume.
        /// </summary>
        public void Pause() { m_startedAt = -1f; }
    }
}

namespace UnityEngine.Video
{
    public class VideoClip : Object
    {
        public double length { get; set; }
    }

    /// <summary>Prepares at once; plays for its clip's length of game time, then raises loopPointReached (once a frame, while it loops).</summary>
    public sealed class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);

        float m_startedAt = -1f;
        static readonly System.Collections.Generic.List<VideoPlayer> s_playing = new System.Collections.Generic.List<VideoPlayer>();
        static VideoPlayer()
        {
            EngineHost.onFrameStart += () => { foreach (VideoPlayer p in s_playing.ToArray()) p.Advance(); };
            EngineHost.onReset += s_playing.Clear;
        }

        public VideoClip clip { get; set; }
        public string url { get; set; }
        public bool isLooping { get; set; }
        public bool isPrepared { get; private set; }
        public bool isPlaying { get { return m_startedAt >= 0f; } }
        public event EventHandler loopPointReached;
        public event EventHandler prepareCompleted;

        public void Prepare() { isPrepared = true; prepareCompleted?.Invoke(this); }
        public void Play()
        {
            if (!isPrepared) Prepare();
            m_startedAt = Time.time;
            if (!s_playing.Contains(this)) s_playing.Add(this);
        }
        public void Stop() { m_startedAt = -1f; isPrepared = false; s_playing.Remove(this); }
        public void Pause() { m_startedAt = -1f; s_playing.Remove(this); }

        void Advance()
        {
            if (!this) { s_playing.Remove(this); return; }
            if (m_startedAt < 0f || clip == null || Time.time - m_startedAt < clip.length) return;
            if (isLooping) m_startedAt = Time.time; else { m_startedAt = -1f; s_playing.Remove(this); }
            loopPointReached?.Invoke(this);
        }
    }
}
