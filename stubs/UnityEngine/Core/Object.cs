// Stand-in for UnityEngine.Object: the base of every engine object, with Unity's "destroyed equals null" rule.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    [Flags]
    public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61 }

    public class Object
    {
        static int s_nextId = 1;
        readonly int m_instanceId = s_nextId++;
        string m_name = "";
        internal bool m_destroyed;

        public virtual string name { get { return m_name; } set { m_name = value ?? ""; } }
        public HideFlags hideFlags { get; set; }

        public int GetInstanceID() { return m_instanceId; }
        public override int GetHashCode() { return m_instanceId; }
        public override bool Equals(object other) { return CompareBaseObjects(this, other as Object) && (other is Object || other == null); }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        static bool IsAlive(Object o) { return !ReferenceEquals(o, null) && !o.m_destroyed; }
        static bool CompareBaseObjects(Object a, Object b)
        {
            bool aAlive = IsAlive(a), bAlive = IsAlive(b);
            if (!aAlive && !bAlive) return true;
            if (!aAlive || !bAlive) return false;
            return ReferenceEquals(a, b);
        }
        public static bool operator ==(Object x, Object y) { return CompareBaseObjects(x, y); }
        public static bool operator !=(Object x, Object y) { return !CompareBaseObjects(x, y); }
        public static implicit operator bool(Object exists) { return IsAlive(exists); }

        // --- creation ---
        public static Object Instantiate(Object original) { return Cloner.Clone(original, null, false); }
        public static Object Instantiate(Object original, Transform parent) { return Cloner.Clone(original, parent, false); }
        public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace) { return Cloner.Clone(original, parent, instantiateInWorldSpace); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Place(Cloner.Clone(original, null, false), position, rotation); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent) { return Place(Cloner.Clone(original, parent, false), position, rotation); }
        public static T Instantiate<T>(T original) where T : Object { return (T)Cloner.Clone(original, null, false); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Cloner.Clone(original, parent, false); }
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object { return (T)Cloner.Clone(original, parent, worldPositionStays); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Place(Cloner.Clone(original, null, false), position, rotation); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object { return (T)Place(Cloner.Clone(original, parent, false), position, rotation); }

        static Object Place(Object clone, Vector3 position, Quaternion rotation)
        {
            Transform t = clone is GameObject g ? g.transform : (clone as Component)?.transform;
            if (t != null) { t.position = position; t.rotation = rotation; }
            return clone;
        }

        // --- destruction ---
        /// <summary>During a frame the object goes at the frame's end, as in Unity; called by the host between frames, at once.
        /// Afterwards the object equals null.</summary>
        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (!IsAlive(obj)) return;
            if (t > 0f) { EngineHost.DestroyLater(obj, Time.time + t); return; }
            EngineHost.DestroyAtFrameEnd(obj);
        }
        public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }
        /// <summary>
        /// allowDestroyingAssets is ignored here, while Unity refuses to destroy an asset unless it
        /// is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) { if (IsAlive(obj)) obj.DestroyNow(); }

        internal virtual void DestroyNow() { m_destroyed = true; }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            // A child's whole root is kept here, while Unity only warns for a GameObject that is
            // not a root and does not keep it.
            if (go != null) go.transform.root.gameObject.m_dontDestroyOnLoad = true;
        }

        // --- finding ---
        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static T FindObjectOfType<T>(bool includeInactive) where T : Object { return (T)FindObjectOfType(typeof(T), includeInactive); }
        public static Object FindObjectOfType(Type type) { return FindObjectOfType(type, false); }
        public static Object FindObjectOfType(Type type, bool includeInactive) { return FindAll(type, includeInactive).FirstOrDefault(); }
        public static T[] FindObjectsOfType<T>() where T : Object { return FindAll(typeof(T), false).Cast<T>().ToArray(); }
        public static T[] FindObjectsOfType<T>(bool includeInactive) where T : Object { return FindAll(typeof(T), includeInactive).Cast<T>().ToArray(); }
        public static Object[] FindObjectsOfType(Type type) { return FindAll(type, false).ToArray(); }

        static IEnumerable<Object> FindAll(Type type, bool includeInactive)
        {
            foreach (GameObject go in EngineHost.AllGameObjects())
            {
                if (!includeInactive && !go.activeInHierarchy) continue;
                // Asking for Object itself yields only GameObjects here, no components, while
                // Unity's search also returns components and other loaded objects.
                if (type.IsAssignableFrom(typeof(GameObject))) { yield return go; continue; }
                foreach (Component c in go.m_components)
                    if (type.IsInstanceOfType(c) && (includeInactive || !(c is Behaviour b) || b.enabled)) yield return c;
            }
        }
    }
}
