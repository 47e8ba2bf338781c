// Stand-in for the engine's script lifecycle: when Awake, OnEnable, OnDisable and OnDestroy are sent, as Unity sends them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Lifecycle
    {
        // While a copy is being built (Instantiate), components wake only once the whole copy stands.
        internal static int s_suspended;

        static readonly Dictionary<(Type, string, int), MethodInfo> s_methods = new Dictionary<(Type, string, int), MethodInfo>();

        internal static MethodInfo FindMethod(Type type, string name, int argumentCount)
        {
            var key = (type, name, argumentCount);
            if (s_methods.TryGetValue(key, out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length == argumentCount && !m.IsGenericMethodDefinition) { found = m; break; }
                if (found != null) break;
            }
            s_methods[key] = found;
            return found;
        }

        // Sends a message with no argument; a message that returns IEnumerator (Start) runs as a coroutine.
        internal static void Send(MonoBehaviour mb, string message)
        {
            MethodInfo m = FindMethod(mb.GetType(), message, 0);
            if (m == null) return;
            try
            {
                object result = m.Invoke(mb, null);
                if (result is IEnumerator routine && mb.isActiveAndEnabled) mb.StartCoroutine(routine);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
        }

        internal static bool CallWithArgument(MonoBehaviour mb, string message, object value)
        {
            MethodInfo m = FindMethod(mb.GetType(), message, 1) ?? FindMethod(mb.GetType(), message, 0);
            if (m == null) return false;
            try { m.Invoke(mb, m.GetParameters().Length == 1 ? new[] { value } : null); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            return true;
        }

        /// <summary>
        /// Awake is sent whatever the GameObject's state, so a component added to, or enabled on,
        /// an inactive GameObject wakes at once in this stub; Unity holds Awake back until the
        /// GameObject is active in the hierarchy.
        /// </summary>
        static void Wake(MonoBehaviour mb)
        {
            if (!mb.m_awoken)
            {
                mb.m_awoken = true;
                EngineHost.s_behaviours.Add(mb);
                Send(mb, "Awake");
            }
            if (mb.m_enabled && !mb.m_onEnableCalled && !mb.m_destroyed && mb.m_gameObject.activeInHierarchy) Enable(mb);
        }

        static void Enable(MonoBehaviour mb)
        {
            mb.m_onEnableCalled = true;
            Send(mb, "OnEnable");
            if (!mb.m_started) EngineHost.s_pendingStart.Add(mb);
        }

        static void Disable(MonoBehaviour mb)
        {
            if (!mb.m_onEnableCalled) return;
            mb.m_onEnableCalled = false;
            Send(mb, "OnDisable");
        }

        internal static void Added(Component c)
        {
            if (s_suspended == 0 && c is MonoBehaviour mb) Wake(mb);
        }

        internal static void Activate(GameObject go)
        {
            if (s_suspended > 0) return;
            foreach (Component c in go.m_components.ToArray())
            {
                if (!go.activeInHierarchy) return;
                if (c is MonoBehaviour mb && !mb.m_destroyed) Wake(mb);
            }
            foreach (Transform child in go.m_transform.m_children.ToArray())
                if (child.gameObject.m_activeSelf) Activate(child.gameObject);
        }

        internal static void Deactivate(GameObject go)
        {
            foreach (Component c in go.m_components.ToArray())
                if (c is MonoBehaviour mb)
                {
                    EngineHost.StopCoroutines(mb, co => true);
                    Disable(mb);
                }
            foreach (Transform child in go.m_transform.m_children.ToArray())
                if (child.gameObject.m_activeSelf) Deactivate(child.gameObject);
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (!(b is MonoBehaviour mb)) return;
            if (mb.m_enabled) Wake(mb); else Disable(mb);
        }

        internal static void DestroyComponent(Component c)
        {
            if (c is Transform) { Debug.LogError("Destroying the transform component is not permitted."); return; }
            if (c is MonoBehaviour mb) Retire(mb);
            c.m_destroyed = true;
            c.m_gameObject?.m_components.Remove(c);
        }

        static void Retire(MonoBehaviour mb)
        {
            Disable(mb);
            EngineHost.StopCoroutines(mb, co => true);
            EngineHost.CancelInvokes(mb, null);
            if (mb.m_awoken) Send(mb, "OnDestroy");
            EngineHost.s_behaviours.Remove(mb);
        }

        internal static void DestroyGameObject(GameObject go)
        {
            if (go.m_destroyed) return;
            if (go.activeInHierarchy) Deactivate(go);
            Dispose(go);
            Transform p = go.m_transform.m_parent;
            if (p != null) p.m_children.Remove(go.m_transform);
        }

        static void Dispose(GameObject go)
        {
            go.m_destroyed = true;
            foreach (Component c in go.m_components.ToArray())
            {
                if (c is MonoBehaviour mb) Retire(mb);
                c.m_destroyed = true;
            }
            foreach (Transform child in go.m_transform.m_children.ToArray()) Dispose(child.gameObject);
            EngineHost.Unregister(go);
        }
    }
}
