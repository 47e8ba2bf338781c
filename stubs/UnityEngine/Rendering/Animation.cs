// Stand-in for UnityEngine's animation components (Animation, Animator, clips and curves): they keep their parameters and which clip
// plays, and clips run for their length of game time; no pose is computed.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8 }
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
    public enum AnimatorUpdateMode { Normal = 0, AnimatePhysics = 1, UnscaledTime = 2 }

    public class AnimationClip : Object
    {
        public float length { get; set; }
        public WrapMode wrapMode { get; set; }
    }

    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
    }

    public sealed class AnimationState
    {
        internal AnimationState(AnimationClip clip, string name) { this.clip = clip; this.name = name; }
        public AnimationClip clip { get; private set; }
        public string name { get; private set; }
        public float speed { get; set; } = 1f;
        /// <summary>
        /// Playback never advances it here, unlike Unity, where it grows as the state plays.
        /// </summary>
        public float time { get; set; }
        public float length { get { return clip != null ? clip.length : 0f; } }
        public float normalizedTime { get { return length > 0f ? time / length : 0f; } set { time = value * length; } }
        public WrapMode wrapMode { get; set; }
        public bool enabled { get; set; }
    }

    public sealed class Animation : Behaviour, IEnumerable<AnimationState>
    {
        [SerializeField] AnimationClip m_Clip;
        [SerializeField] AnimationClip[] m_Clips = new AnimationClip[0];
        readonly Dictionary<string, AnimationState> m_states = new Dictionary<string, AnimationState>();
        AnimationState m_playing;
        float m_startedAt;

        public AnimationClip clip { get { return m_Clip; } set { m_Clip = value; } }
        public WrapMode wrapMode { get; set; }
        public bool playAutomatically { get; set; } = true;

        public AnimationState this[string name] { get { return State(name); } }
        AnimationState State(string name)
        {
            if (name == null) return null;
            if (!m_states.TryGetValue(name, out AnimationState s))
            {
                AnimationClip c = m_Clips.FirstOrDefault(x => x != null && x.name == name) ?? (m_Clip != null && m_Clip.name == name ? m_Clip : null);
                m_states[name] = s = new AnimationState(c, name);
            }
            return s;
        }

        /// <summary>Playing until its clip's length of game time has passed (for ever when it loops).</summary>
        public bool isPlaying
        {
            get
            {
                if (m_playing == null) return false;
                WrapMode mode = m_playing.wrapMode != WrapMode.Default ? m_playing.wrapMode : wrapMode;
                return mode == WrapMode.Loop || mode == WrapMode.PingPong || mode == WrapMode.ClampForever || (Time.time - m_startedAt) * m_playing.speed < m_playing.length;
            }
        }
        public bool IsPlaying(string name) { return isPlaying && m_playing.name == name; }

        public bool Play() { return Play(m_Clip != null ? m_Clip.name : null); }
        public bool Play(PlayMode mode) { return Play(); }
        public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }
        public bool Play(string animation, PlayMode mode)
        {
            // State makes a state for any non-null name, even with no matching clip, so this
            // returns true where Unity returns false.
            AnimationState s = State(animation);
            if (s == null) return false;
            m_playing = s;
            s.enabled = true;
            s.time = 0f;
            m_startedAt = Time.time;
            return true;
        }
        /// <summary>
        /// Switches at once; Unity fades the new clip in, over 0.3 seconds by default.
        /// </summary>
        public void CrossFade(string animation) { Play(animation); }
        public void Stop() { if (m_playing != null) m_playing.enabled = false; m_playing = null; }
        public void Stop(string name) { if (m_playing != null && m_playing.name == name) Stop(); }
        public void Rewind() { m_startedAt = Time.time; if (m_playing != null) m_playing.time = 0f; }
        /// <summary>
        /// Does nothing, unlike Unity, which applies the current states' pose to the object.
        /// </summary>
        public void Sample() { }
        public int GetClipCount() { return m_Clips.Length; }
        public void AddClip(AnimationClip clip, string newName) { clip.name = newName; m_Clips = m_Clips.Concat(new[] { clip }).ToArray(); }

        public IEnumerator<AnimationState> GetEnumerator() { return m_Clips.Where(c => c != null).Select(c => State(c.name)).GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public struct AnimatorStateInfo
    {
        internal string m_name;
        internal float m_normalizedTime, m_length;
        public bool IsName(string name) { return m_name == name || (m_name != null && m_name.EndsWith("." + name)); }
        public float normalizedTime { get { return m_normalizedTime; } }
        public float length { get { return m_length; } }
    }

    /// <summary>Keeps the controller's parameters and the state the code last played.</summary>
    public sealed class Animator : Behaviour
    {
        readonly Dictionary<string, object> m_parameters = new Dictionary<string, object>();
        string m_state;
        float m_stateStartedAt;

        [SerializeField] RuntimeAnimatorController m_Controller;
        public RuntimeAnimatorController runtimeAnimatorController { get { return m_Controller; } set { m_Controller = value; } }
        public float speed { get; set; } = 1f;
        public AnimatorUpdateMode updateMode { get; set; }

        /// <summary>
        /// Any name is stored, and Get of an unknown name quietly returns the default; Unity warns
        /// about parameters the controller lacks.
        /// </summary>
        public void SetBool(string name, bool value) { m_parameters[name] = value; }
        public bool GetBool(string name) { return m_parameters.TryGetValue(name, out object v) && v is bool b && b; }
        public void SetFloat(string name, float value) { m_parameters[name] = value; }
        public float GetFloat(string name) { return m_parameters.TryGetValue(name, out object v) && v is float f ? f : 0f; }
        public void SetInteger(string name, int value) { m_parameters[name] = value; }
        public int GetInteger(string name) { return m_parameters.TryGetValue(name, out object v) && v is int i ? i : 0; }
        public void SetTrigger(string name) { m_parameters[name] = true; }
        public void ResetTrigger(string name) { m_parameters.Remove(name); }

        public void Play(string stateName) { Play(stateName, -1, 0f); }
        public void Play(string stateName, int layer) { Play(stateName, layer, 0f); }
        /// <summary>
        /// Layer and normalized time are ignored: the state starts now at 0, not at the given
        /// normalized time as in Unity.
        /// </summary>
        public void Play(string stateName, int layer, float normalizedTime) { m_state = stateName; m_stateStartedAt = Time.time; }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            AnimationClip clip = runtimeAnimatorController?.animationClips.FirstOrDefault(c => c != null && c.name == m_state);
            float length = clip != null ? clip.length : 0f;
            return new AnimatorStateInfo { m_name = m_state, m_length = length, m_normalizedTime = length > 0f ? (Time.time - m_stateStartedAt) * speed / length : 0f };
        }
    }

    [Serializable]
    public struct Keyframe
    {
        public Keyframe(float time, float value) { this.time = time; this.value = value; }
        public float time { get; set; }
        public float value { get; set; }
    }

    /// <summary>A curve through its keys, straight between them.</summary>
    [Serializable]
    public class AnimationCurve
    {
        [SerializeField] List<Keyframe> m_Keys = new List<Keyframe>();

        public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }
        public Keyframe[] keys { get { return m_Keys.ToArray(); } set { m_Keys = (value ?? new Keyframe[0]).OrderBy(k => k.time).ToList(); } }
        public int length { get { return m_Keys.Count; } }
        /// <summary>
        /// A key at a time already present is added again; Unity adds none and returns -1.
        /// </summary>
        public int AddKey(float time, float value) { m_Keys.Add(new Keyframe(time, value)); keys = m_Keys.ToArray(); return m_Keys.FindIndex(k => k.time == time); }

        public float Evaluate(float time)
        {
            if (m_Keys.Count == 0) return 0f;
            if (time <= m_Keys[0].time) return m_Keys[0].value;
            for (int i = 1; i < m_Keys.Count; i++)
                if (time <= m_Keys[i].time)
                {
                    Keyframe a = m_Keys[i - 1], b = m_Keys[i];
                    return b.time == a.time ? b.value : Mathf.Lerp(a.value, b.value, (time - a.time) / (b.time - a.time));
                }
            return m_Keys[m_Keys.Count - 1].value;
        }
    }
}
