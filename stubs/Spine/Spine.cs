// Stand-in for the Spine runtime (Spine, Spine.Unity): skeleton graphics keep their data asset and the animations they play on each
// track; time moves the tracks on (a track completes after its animation's duration, 0 when the data asset lists none). Nothing is drawn.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Spine
{
    public class Animation
    {
        public Animation(string name, float duration) { Name = name; Duration = duration; }
        public string Name { get; private set; }
        public float Duration { get; private set; }
    }

    public class TrackEntry
    {
        internal TrackEntry(Animation animation, bool loop) { Animation = animation; Loop = loop; }
        public Animation Animation { get; private set; }
        public bool Loop { get; set; }
        public float TrackTime { get; set; }
        public float TimeScale { get; set; } = 1f;
        /// <summary>The animation has run its full duration at least once.</summary>
        public bool IsComplete { get { return TrackTime >= Animation.Duration; } }
    }

    public class AnimationState
    {
        readonly Dictionary<int, TrackEntry> m_tracks = new Dictionary<int, TrackEntry>();
        readonly Dictionary<string, float> m_durations;

        internal AnimationState(Dictionary<string, float> durations) { m_durations = durations; }

        public float TimeScale { get; set; } = 1f;

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            float duration;
            m_durations.TryGetValue(animationName, out duration);
            var entry = new TrackEntry(new Animation(animationName, duration), loop);
            m_tracks[trackIndex] = entry;
            return entry;
        }
        public TrackEntry GetCurrent(int trackIndex) { TrackEntry e; return m_tracks.TryGetValue(trackIndex, out e) ? e : null; }
        public void ClearTracks() { m_tracks.Clear(); }

        public void Update(float delta)
        {
            foreach (TrackEntry e in m_tracks.Values) e.TrackTime += delta * TimeScale * e.TimeScale;
        }
    }
}

namespace Spine.Unity
{
    /// <summary>A skeleton's data; the animations and their durations in seconds.</summary>
    public class SkeletonDataAsset : ScriptableObject
    {
        public List<string> animationNames = new List<string>();
        public List<float> animationDurations = new List<float>();

        internal Dictionary<string, float> Durations()
        {
            var d = new Dictionary<string, float>();
            for (int i = 0; i < animationNames.Count && i < animationDurations.Count; i++) d[animationNames[i]] = animationDurations[i];
            return d;
        }
    }

    public class SkeletonGraphic : MaskableGraphic
    {
        public SkeletonDataAsset skeletonDataAsset;
        public string startingAnimation;
        public bool startingLoop;
        public float timeScale = 1f;
        public bool freeze;

        Spine.AnimationState m_state;

        public Spine.AnimationState AnimationState { get { if (m_state == null) Initialize(false); return m_state; } }
        public bool IsValid { get { return m_state != null; } }

        /// <summary>Builds the skeleton from the data asset and starts startingAnimation; overwrite rebuilds an existing one.</summary>
        public void Initialize(bool overwrite)
        {
            if (m_state != null && !overwrite) return;
            m_state = new Spine.AnimationState(skeletonDataAsset != null ? skeletonDataAsset.Durations() : new Dictionary<string, float>());
            if (!string.IsNullOrEmpty(startingAnimation)) m_state.SetAnimation(0, startingAnimation, startingLoop);
        }

        protected override void Awake()
        {
            base.Awake();
            Initialize(false);
        }

        public virtual void Update()
        {
            if (freeze) return;
            Update(Time.deltaTime);
        }

        public virtual void Update(float deltaTime)
        {
            AnimationState.Update(deltaTime * timeScale);
        }
    }

    /// <summary>Keeps its object on a bone of a skeleton graphic (bones are not posed here).</summary>
    public class BoneFollowerGraphic : MonoBehaviour
    {
        public SkeletonGraphic skeletonGraphic;
        public string boneName;
        public SkeletonGraphic SkeletonGraphic { get { return skeletonGraphic; } set { skeletonGraphic = value; } }
    }
}
