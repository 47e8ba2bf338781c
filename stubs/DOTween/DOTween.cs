// Stand-in for DOTween (DG.Tweening): tweens of a value over game time, eased, driven by a hidden "[DOTween]" object's Update as the
// real library drives them; the values really change frame by frame (nothing is drawn).
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);
}

namespace DG.Tweening
{
    public delegate void TweenCallback();

    /// <summary>
    /// Only the sine and quad eases exist in this stub; DOTween's Ease also has cubic, quart, expo,
    /// elastic, bounce and other curves.
    /// </summary>
    public enum Ease { Unset = 0, Linear = 1, InSine = 2, OutSine = 3, InOutSine = 4, InQuad = 5, OutQuad = 6, InOutQuad = 7 }

    public abstract class Tween
    {
        internal object id;
        internal object target;
        internal Ease ease = Ease.OutQuad;
        internal bool independentUpdate;
        internal bool autoKill = true;
        internal float duration;
        internal float elapsed;
        internal bool playing = true;
        internal bool started;
        internal TweenCallback onComplete, onUpdate;

        public bool active { get; internal set; } = true;

        internal abstract void Begin();
        internal abstract void Apply(float easedPosition);

        public float Duration() { return duration; }
        public float Elapsed() { return Math.Min(elapsed, duration); }
        public bool IsActive() { return active; }
        public bool IsPlaying() { return active && playing; }

        internal static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.InSine: return 1f - Mathf.Cos(t * Mathf.PI / 2f);
                case Ease.OutSine: return Mathf.Sin(t * Mathf.PI / 2f);
                case Ease.InOutSine: return -0.5f * (Mathf.Cos(Mathf.PI * t) - 1f);
                case Ease.InQuad: return t * t;
                case Ease.InOutQuad: return t < 0.5f ? 2f * t * t : 1f - 2f * (1f - t) * (1f - t);
                // Both OutQuad and Unset land here, so an unset ease is always OutQuad; in
                // DOTween, Unset means the configurable DOTween.defaultEaseType, which is OutQuad
                // only until it is changed.
                default: return 1f - (1f - t) * (1f - t);
            }
        }

        /// <summary>Moves the tween on by dt seconds; returns false once it is over.</summary>
        internal bool Step(float dt)
        {
            if (target is UnityEngine.Object o && !o) { active = false; return false; }
            if (!playing) return true;
            if (!started) { started = true; Begin(); }
            elapsed += dt;
            float t = duration <= 0f ? 1f : Mathf.Clamp01(elapsed / duration);
            Apply(Evaluate(ease, t));
            onUpdate?.Invoke();
            if (t < 1f) return true;
            playing = false;
            onComplete?.Invoke();
            if (autoKill) active = false;
            return !autoKill;
        }

        internal void Restart()
        {
            if (started) Apply(0f);
            started = false;
            elapsed = 0f;
            playing = true;
            if (!active) { active = true; DOTween.Add(this); }
        }
    }

    public abstract class Tweener : Tween { }

    // A tween of one value from where it is when the tween starts to an end value.
    internal sealed class ValueTweener<T> : Tweener
    {
        readonly DOGetter<T> m_getter;
        readonly DOSetter<T> m_setter;
        readonly T m_end;
        readonly Func<T, T, float, T> m_lerp;
        T m_start;

        internal ValueTweener(DOGetter<T> getter, DOSetter<T> setter, T end, float duration, Func<T, T, float, T> lerp)
        {
            m_getter = getter; m_setter = setter; m_end = end; m_lerp = lerp; this.duration = duration;
        }
        internal override void Begin() { m_start = m_getter(); }
        internal override void Apply(float easedPosition) { m_setter(m_lerp(m_start, m_end, easedPosition)); }
    }

    public static class DOTween
    {
        static readonly List<Tween> s_tweens = new List<Tween>();
        static TweenDriver s_driver;

        internal static void Add(Tween t)
        {
            if (s_driver == null)
            {
                var go = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(go);
                s_driver = go.AddComponent<TweenDriver>();
                s_tweens.Clear();
            }
            s_tweens.Add(t);
        }

        internal static void Update()
        {
            foreach (Tween t in s_tweens.ToArray())
            {
                if (!t.active || !t.Step(t.independentUpdate ? Time.unscaledDeltaTime : Time.deltaTime)) s_tweens.Remove(t);
            }
        }

        internal static T Track<T>(T t) where T : Tween { Add(t); return t; }

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return Track(new ValueTweener<float>(getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t));
        }

        /// <summary>Restarts every tween with this id; returns how many.</summary>
        public static int Restart(object id)
        {
            int n = 0;
            foreach (Tween t in s_tweens.ToArray())
                if (Equals(t.id, id)) { t.Restart(); n++; }
            return n;
        }
    }

    internal sealed class TweenDriver : MonoBehaviour
    {
        void Update() { DOTween.Update(); }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        /// <summary>true: the tween runs on unscaled time, ignoring Time.timeScale.</summary>
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween { t.independentUpdate = isIndependentUpdate; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween { t.onUpdate = action; return t; }
        public static T SetId<T>(this T t, object id) where T : Tween { t.id = id; return t; }
        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion) where T : Tween { t.autoKill = autoKillOnCompletion; return t; }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            var t = new ValueTweener<Vector3>(() => target.localScale, v => target.localScale = v, endValue, duration, (a, b, f) => a + (b - a) * f) { target = target };
            return DOTween.Track(t);
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            var t = new ValueTweener<Vector3>(() => target.localPosition, v => target.localPosition = snapping ? new Vector3(Mathf.Round(v.x), Mathf.Round(v.y), Mathf.Round(v.z)) : v, endValue, duration, (a, b, f) => a + (b - a) * f) { target = target };
            return DOTween.Track(t);
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            var t = new ValueTweener<float>(() => target.localPosition.x, x =>
            {
                Vector3 p = target.localPosition;
                p.x = snapping ? Mathf.Round(x) : x;
                target.localPosition = p;
            }, endValue, duration, (a, b, f) => a + (b - a) * f) { target = target };
            return DOTween.Track(t);
        }
    }
}
