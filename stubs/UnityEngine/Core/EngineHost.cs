// Stand-in for the Unity player loop: the host (example/, tests) boots the engine and runs its frames one call at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        /// <summary>Seconds of game time one frame takes (Time.deltaTime at timeScale 1).</summary>
        public static float frameTime = 1f / 30f;
        /// <summary>Set by Application.Quit.</summary>
        public static bool quitRequested;

        static readonly List<GameObject> s_objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
        internal static readonly List<MonoBehaviour> s_pendingStart = new List<MonoBehaviour>();
        static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
        static readonly List<InvokeCall> s_invokes = new List<InvokeCall>();
        static readonly List<Object> s_destroyQueue = new List<Object>();
        static readonly List<(Object obj, float at)> s_timedDestroys = new List<(Object, float)>();
        static readonly object s_nextFrame = new object();
        static readonly List<AsyncOperation> s_operations = new List<AsyncOperation>();
        static bool s_inFrame, s_booted, s_quitSent;
        static List<MethodInfo> s_afterSceneLoad;

        /// <summary>Engine parts that keep state of their own clear it here (EngineHost.Reset).</summary>
        internal static event Action onReset;
        /// <summary>Runs at the start of each frame, before Start and Update (asset and scene loads finish here).</summary>
        internal static event Action onFrameStart;

        // --- boot ---
        /// <summary>Runs the [RuntimeInitializeOnLoadMethod] methods of the loaded assemblies (and of
        /// Assembly-CSharp): those before the scene now, the AfterSceneLoad ones at the first frame.</summary>
        public static void Boot()
        {
            if (s_booted) return;
            s_booted = true;
            try { Assembly.Load("Assembly-CSharp"); } catch (Exception) { }
            var byType = new SortedDictionary<RuntimeInitializeLoadType, List<MethodInfo>>();
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                string n = asm.GetName().Name;
                if (asm.IsDynamic || n.StartsWith("System") || n.StartsWith("Microsoft") || n.StartsWith("xunit")) continue;
                Type[] types;
                try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (Type t in types)
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        var a = m.GetCustomAttribute<RuntimeInitializeOnLoadMethodAttribute>();
                        if (a == null || m.GetParameters().Length != 0 || m.ContainsGenericParameters) continue;
                        if (!byType.TryGetValue(a.loadType, out var list)) byType[a.loadType] = list = new List<MethodInfo>();
                        list.Add(m);
                    }
            }
            foreach (var pair in byType)
                if (pair.Key != RuntimeInitializeLoadType.AfterSceneLoad) foreach (MethodInfo m in pair.Value) CallStatic(m);
            s_afterSceneLoad = byType.TryGetValue(RuntimeInitializeLoadType.AfterSceneLoad, out var after) ? after : null;
        }

        static void CallStatic(MethodInfo m)
        {
            try { m.Invoke(null, null); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
        }

        // --- frames ---
        /// <summary>Runs one frame: Start for new behaviours, Update, Invoke and coroutines, LateUpdate,
        /// destruction, end-of-frame coroutines.</summary>
        public static void RunFrame()
        {
            s_inFrame = true;
            try
            {
                // Game time here moves by the fixed frameTime on every call, unlike Unity, where
                // deltaTime is the measured length of the previous frame.
                Time.Advance(frameTime);
                if (s_afterSceneLoad != null)
                {
                    List<MethodInfo> run = s_afterSceneLoad; s_afterSceneLoad = null;
                    foreach (MethodInfo m in run) CallStatic(m);
                }
                // Every pending operation completes at the start of the frame after it was queued,
                // whatever its size; in Unity a load takes as many frames as its work needs.
                foreach (AsyncOperation op in s_operations.ToArray()) { s_operations.Remove(op); op.Finish(); }
                onFrameStart?.Invoke();
                RunStarts();
                // No FixedUpdate is sent in these frames, unlike Unity, which calls FixedUpdate
                // zero or more times per frame before Update.
                foreach (MonoBehaviour mb in s_behaviours.ToArray())
                    if (mb.m_started && mb.isActiveAndEnabled && !mb.m_destroyed) Lifecycle.Send(mb, "Update");
                RunInvokes();
                StepCoroutines(false);
                RunStarts();
                foreach (MonoBehaviour mb in s_behaviours.ToArray())
                    if (mb.m_started && mb.isActiveAndEnabled && !mb.m_destroyed) Lifecycle.Send(mb, "LateUpdate");
                foreach (var d in s_timedDestroys.ToArray())
                    if (Time.time >= d.at) { s_timedDestroys.Remove(d); s_destroyQueue.Add(d.obj); }
                FlushDestroys();
                StepCoroutines(true);
                FlushDestroys();
            }
            finally { s_inFrame = false; }
        }

        static void RunStarts()
        {
            while (s_pendingStart.Count > 0)
            {
                MonoBehaviour[] batch = s_pendingStart.ToArray();
                s_pendingStart.Clear();
                foreach (MonoBehaviour mb in batch)
                {
                    if (mb.m_started || mb.m_destroyed || !mb.isActiveAndEnabled) continue;
                    mb.m_started = true;
                    Lifecycle.Send(mb, "Start");
                }
            }
        }

        static void FlushDestroys()
        {
            while (s_destroyQueue.Count > 0)
            {
                Object[] batch = s_destroyQueue.ToArray();
                s_destroyQueue.Clear();
                foreach (Object o in batch) if (o) o.DestroyNow();
            }
        }

        /// <summary>Sends OnApplicationPause to the scripts, as the device does when the app goes to the background and back.</summary>
        public static void ApplicationPause(bool paused)
        {
            foreach (MonoBehaviour mb in s_behaviours.ToArray())
                if (mb.isActiveAndEnabled) Lifecycle.CallWithArgument(mb, "OnApplicationPause", paused);
        }

        internal static void Quit()
        {
            quitRequested = true;
            if (s_quitSent) return;
            s_quitSent = true;
            // Only OnApplicationQuit is sent here, and every object stays alive; in a Unity
            // player, quitting then disables and destroys the objects, so OnDisable and OnDestroy
            // follow.
            foreach (MonoBehaviour mb in s_behaviours.ToArray())
                if (!mb.m_destroyed) Lifecycle.Send(mb, "OnApplicationQuit");
        }

        /// <summary>Destroys every object and clears the engine's state (time, coroutines, Invoke, quit), for tests.</summary>
        public static void Reset()
        {
            bool inFrame = s_inFrame;
            s_inFrame = false;
            foreach (GameObject go in s_objects.ToArray())
                if (go && go.m_transform.m_parent == null) go.DestroyNow();
            s_inFrame = inFrame;
            s_objects.Clear(); s_behaviours.Clear(); s_pendingStart.Clear(); s_coroutines.Clear();
            s_invokes.Clear(); s_destroyQueue.Clear(); s_timedDestroys.Clear(); s_operations.Clear();
            frameTime = 1f / 30f;
            quitRequested = false; s_quitSent = false;
            Time.ResetClock();
            Application.targetFrameRate = -1;
            onReset?.Invoke();
        }

        // --- objects ---
        internal static void Register(GameObject go) { s_objects.Add(go); }
        internal static void Unregister(GameObject go) { s_objects.Remove(go); }
        internal static GameObject[] AllGameObjects() { return s_objects.Where(g => !g.m_destroyed).ToArray(); }
        internal static void MoveToEnd(GameObject go, bool becomesRoot)
        {
            if (!becomesRoot || !s_objects.Remove(go)) return;
            s_objects.Add(go);
        }
        internal static Component ComponentWanted(GameObject go, Type type) { return go.m_placeholder ? Placeholder.Carry(go, type) : null; }

        /// <summary>The operation finishes at the start of the next frame.</summary>
        internal static void FinishNextFrame(AsyncOperation op) { s_operations.Add(op); }

        internal static void DestroyAtFrameEnd(Object obj)
        {
            if (s_inFrame) { if (!s_destroyQueue.Contains(obj)) s_destroyQueue.Add(obj); }
            else obj.DestroyNow();
        }
        internal static void DestroyLater(Object obj, float at) { s_timedDestroys.Add((obj, at)); }

        // --- coroutines ---
        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { m_owner = owner, m_root = routine };
            c.m_stack.Push(routine);
            s_coroutines.Add(c);
            Step(c);
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Func<Coroutine, bool> which)
        {
            foreach (Coroutine c in s_coroutines.ToArray())
                if (c.m_owner == (object)owner && which(c)) { c.Stop(); s_coroutines.Remove(c); }
        }

        static void Step(Coroutine c)
        {
            c.m_lastStepFrame = Time.frameCount;
            c.m_waitingOn = null;
            while (!c.m_done && c.m_stack.Count > 0)
            {
                IEnumerator top = c.m_stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); c.Stop(); break; }
                if (c.m_done) break;
                if (!more) { c.m_stack.Pop(); continue; }
                object y = top.Current;
                if (y is IEnumerator nested) { c.m_stack.Push(nested); continue; }
                if (y is WaitForSeconds w) c.m_resumeAt = Time.time + w.m_Seconds;
                c.m_waitingOn = y ?? s_nextFrame;
                return;
            }
            c.m_done = true;
            s_coroutines.Remove(c);
        }

        static bool Ready(Coroutine c, bool endOfFrame)
        {
            object w = c.m_waitingOn;
            if (w is WaitForEndOfFrame) return endOfFrame;
            if (endOfFrame || c.m_lastStepFrame == Time.frameCount) return false;
            if (w is WaitForSeconds) return Time.time >= c.m_resumeAt;
            if (w is Coroutine other) return other.m_done;
            if (w is AsyncOperation op) return op.isDone;
            return true;
        }

        static void StepCoroutines(bool endOfFrame)
        {
            foreach (Coroutine c in s_coroutines.ToArray())
            {
                if (c.m_done) continue;
                if (c.m_owner.m_destroyed || !c.m_owner.m_gameObject.activeInHierarchy) { c.Stop(); s_coroutines.Remove(c); continue; }
                if (Ready(c, endOfFrame)) Step(c);
            }
        }

        // --- Invoke ---
        sealed class InvokeCall { public MonoBehaviour owner; public string method; public float at, rate; }

        internal static void AddInvoke(MonoBehaviour owner, string method, float delay, float rate)
        {
            s_invokes.Add(new InvokeCall { owner = owner, method = method, at = Time.time + delay, rate = rate });
        }
        internal static void CancelInvokes(MonoBehaviour owner, string method)
        {
            s_invokes.RemoveAll(i => i.owner == (object)owner && (method == null || i.method == method));
        }
        internal static bool IsInvoking(MonoBehaviour owner, string method)
        {
            return s_invokes.Any(i => i.owner == (object)owner && (method == null || i.method == method));
        }

        static void RunInvokes()
        {
            foreach (InvokeCall i in s_invokes.ToArray())
            {
                if (!s_invokes.Contains(i) || Time.time < i.at) continue;
                if (i.owner.m_destroyed) { s_invokes.Remove(i); continue; }
                if (i.rate > 0f) i.at += i.rate; else s_invokes.Remove(i);
                Lifecycle.Send(i.owner, i.method);
            }
        }
    }
}
