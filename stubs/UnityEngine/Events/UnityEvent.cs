// Stand-in for UnityEngine.Events: UnityAction delegates and UnityEvent with run-time listeners (AddListener, RemoveListener, Invoke).
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
    public delegate void UnityAction<T0, T1, T2>(T0 arg0, T1 arg1, T2 arg2);

    public abstract class UnityEventBase
    {
        // Listeners added from code; Instantiate does not copy them, as in Unity.
        [NonSerialized] internal readonly List<Delegate> m_listeners = new List<Delegate>();

        public void RemoveAllListeners() { m_listeners.Clear(); }
        public int GetPersistentEventCount() { return 0; }

        protected void Add(Delegate d) { if (d != null) m_listeners.Add(d); }
        protected void Remove(Delegate d) { int i = m_listeners.LastIndexOf(d); if (i >= 0) m_listeners.RemoveAt(i); }

        // Each listener runs even if an earlier one throws; the exception is logged, as the engine does.
        protected void Call(Action<Delegate> invoke)
        {
            foreach (Delegate d in m_listeners.ToArray())
            {
                try { invoke(d); }
                catch (Exception e) { Debug.LogException(e); }
            }
        }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) { Add(call); }
        public void RemoveListener(UnityAction call) { Remove(call); }
        public void Invoke() { Call(d => ((UnityAction)d)()); }
    }

    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) { Add(call); }
        public void RemoveListener(UnityAction<T0> call) { Remove(call); }
        public void Invoke(T0 arg0) { Call(d => ((UnityAction<T0>)d)(arg0)); }
    }

    [Serializable]
    public class UnityEvent<T0, T1> : UnityEventBase
    {
        public void AddListener(UnityAction<T0, T1> call) { Add(call); }
        public void RemoveListener(UnityAction<T0, T1> call) { Remove(call); }
        public void Invoke(T0 arg0, T1 arg1) { Call(d => ((UnityAction<T0, T1>)d)(arg0, arg1)); }
    }
}
