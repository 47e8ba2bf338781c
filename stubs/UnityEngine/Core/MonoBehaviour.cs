// Stand-in for UnityEngine.MonoBehaviour: scripts with their messages, coroutines and Invoke, driven by EngineHost's frames.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool m_awoken, m_started, m_onEnableCalled;

        public bool useGUILayout { get; set; } = true;

        public static void print(object message) { Debug.Log(message); }

        // --- coroutines ---
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (m_gameObject == null || !m_gameObject.activeInHierarchy || m_destroyed)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            return EngineHost.Start(this, routine);
        }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = Lifecycle.FindMethod(GetType(), methodName, value == null ? 0 : 1);
            if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
            var routine = (IEnumerator)m.Invoke(this, value == null ? null : new[] { value });
            Coroutine c = StartCoroutine(routine);
            if (c != null) c.m_methodName = methodName;
            return c;
        }
        public void StopCoroutine(Coroutine routine) { if (routine != null && routine.m_owner == this) routine.Stop(); }
        public void StopCoroutine(IEnumerator routine) { EngineHost.StopCoroutines(this, c => c.m_root == routine); }
        public void StopCoroutine(string methodName) { EngineHost.StopCoroutines(this, c => c.m_methodName == methodName); }
        public void StopAllCoroutines() { EngineHost.StopCoroutines(this, c => true); }

        // --- Invoke ---
        public void Invoke(string methodName, float time) { EngineHost.AddInvoke(this, methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { EngineHost.AddInvoke(this, methodName, time, repeatRate); }
        public void CancelInvoke() { EngineHost.CancelInvokes(this, null); }
        public void CancelInvoke(string methodName) { EngineHost.CancelInvokes(this, methodName); }
        public bool IsInvoking() { return EngineHost.IsInvoking(this, null); }
        public bool IsInvoking(string methodName) { return EngineHost.IsInvoking(this, methodName); }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_owner;
        internal IEnumerator m_root;
        internal string m_methodName;
        internal readonly System.Collections.Generic.Stack<IEnumerator> m_stack = new System.Collections.Generic.Stack<IEnumerator>();
        internal object m_waitingOn;
        internal float m_resumeAt;
        internal int m_lastStepFrame = -1;
        internal bool m_done;

        internal void Stop() { m_done = true; m_stack.Clear(); }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }
    /// <summary>
    /// The deadline is fixed when the object is built, from unscaledTime, and setting waitTime
    /// afterwards does not move it, so an instance cannot be reused. Unity reads waitTime on the
    /// first keepWaiting check, counts on realtimeSinceStartup and resets itself once the wait
    /// ends.
    /// </summary>
    public sealed class WaitForSecondsRealtime : CustomYieldInstruction
    {
        readonly float m_until;
        public WaitForSecondsRealtime(float time) { waitTime = time; m_until = Time.unscaledTime + time; }
        public float waitTime { get; set; }
        public override bool keepWaiting { get { return Time.unscaledTime < m_until; } }
    }
    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> m_predicate;
        public WaitUntil(Func<bool> predicate) { m_predicate = predicate; }
        public override bool keepWaiting { get { return !m_predicate(); } }
    }
    public sealed class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> m_predicate;
        public WaitWhile(Func<bool> predicate) { m_predicate = predicate; }
        public override bool keepWaiting { get { return m_predicate(); } }
    }

    // An operation that finishes on a later frame; coroutines that yield it resume when it is done.
    public class AsyncOperation : YieldInstruction
    {
        bool m_done;
        public event Action<AsyncOperation> completed
        {
            add { if (m_done) value(this); else m_completed += value; }
            remove { m_completed -= value; }
        }
        Action<AsyncOperation> m_completed;
        public virtual bool isDone { get { return m_done; } }
        /// <summary>
        /// Progress jumps from 0 to 1 when Finish runs, with no values in between, unlike Unity,
        /// which reports progress while the operation runs.
        /// </summary>
        public virtual float progress { get { return m_done ? 1f : 0f; } }
        public int priority { get; set; }
        /// <summary>
        /// Only stored: Finish completes the operation whatever this holds, while in Unity a false
        /// value holds a scene load back before activation and keeps isDone false.
        /// </summary>
        public bool allowSceneActivation { get; set; } = true;

        protected internal void Finish()
        {
            if (m_done) return;
            m_done = true;
            m_completed?.Invoke(this);
        }
    }
}
