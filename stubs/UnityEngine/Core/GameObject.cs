// Stand-in for UnityEngine.GameObject: a named, tagged node that holds components and a transform.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_components = new List<Component>();
        internal Transform m_transform;
        internal bool m_activeSelf = true;
        internal bool m_dontDestroyOnLoad;
        // A blank stand-in for a prefab or asset the engine has no data for: it carries whatever component is asked of it.
        internal bool m_placeholder;
        internal bool m_isAsset;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, new Type[0]) { }
        public GameObject(string name, params Type[] components) : this(name, false, components) { }

        // An asset (a prefab loaded by name) is not part of the scene: no frame reaches it and no Find sees it.
        internal GameObject(string name, bool asset, params Type[] components)
        {
            this.name = name;
            m_isAsset = asset;
            Type transformType = components.FirstOrDefault(t => typeof(Transform).IsAssignableFrom(t)) ?? typeof(Transform);
            m_transform = (Transform)Attach(transformType);
            if (!asset) EngineHost.Register(this);
            foreach (Type t in components)
                if (!typeof(Transform).IsAssignableFrom(t)) AddComponent(t);
        }

        public Transform transform { get { return m_transform; } }
        public GameObject gameObject { get { return this; } }
        /// <summary>
        /// Any int is stored here; Unity accepts only layers 0 to 31 and reports an error for any
        /// other value.
        /// </summary>
        public int layer { get; set; }
        /// <summary>
        /// Any string is accepted as a tag here, and CompareTag and FindGameObjectsWithTag work
        /// with it; Unity reports an error when a tag that is not defined in the Tag Manager is
        /// set, compared or searched for.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get { return m_activeSelf; } }
        public bool activeInHierarchy
        {
            get
            {
                if (m_destroyed || m_isAsset) return false;
                for (Transform t = m_transform; t != null; t = t.m_parent)
                    if (!t.gameObject.m_activeSelf) return false;
                return true;
            }
        }

        public bool CompareTag(string tag) { return this.tag == tag; }

        public void SetActive(bool value)
        {
            if (m_activeSelf == value || m_destroyed) return;
            bool parentActive = m_transform.m_parent == null || m_transform.m_parent.gameObject.activeInHierarchy;
            m_activeSelf = value;
            if (!parentActive) return;
            if (value) Lifecycle.Activate(this); else Lifecycle.Deactivate(this);
        }

        // --- components ---
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type componentType)
        {
            if (typeof(Transform).IsAssignableFrom(componentType))
            {
                if (componentType.IsInstanceOfType(m_transform)) return null;
                return ReplaceTransform(componentType);
            }
            foreach (var req in componentType.GetCustomAttributes(typeof(RequireComponent), true).Cast<RequireComponent>())
                foreach (Type r in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
                    if (r != null && GetComponent(r) == null) AddComponent(r);
            Component c = Attach(componentType);
            if (activeInHierarchy) Lifecycle.Added(c);
            return c;
        }

        Component Attach(Type componentType)
        {
            var c = (Component)Activator.CreateInstance(componentType, true);
            c.m_gameObject = this;
            c.name = name;
            m_components.Add(c);
            return c;
        }

        // A RectTransform takes the place of the plain Transform, keeping its place in the hierarchy.
        Transform ReplaceTransform(Type transformType)
        {
            Transform old = m_transform;
            var t = (Transform)Activator.CreateInstance(transformType, true);
            t.m_gameObject = this;
            t.name = name;
            t.TakeOver(old);
            m_components[m_components.IndexOf(old)] = t;
            m_transform = t;
            old.m_destroyed = true;
            return t;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type)
        {
            foreach (Component c in m_components)
                if (type.IsInstanceOfType(c)) return c;
            return EngineHost.ComponentWanted(this, type);
        }
        public Component GetComponent(string type)
        {
            return m_components.FirstOrDefault(c => c.GetType().Name == type || c.GetType().FullName == type);
        }
        public T[] GetComponents<T>() { return m_components.OfType<T>().ToArray(); }
        public Component[] GetComponents(Type type) { return m_components.Where(type.IsInstanceOfType).ToArray(); }
        public void GetComponents<T>(List<T> results) { results.Clear(); results.AddRange(m_components.OfType<T>()); }

        public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T), false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }
        public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }
        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            Component found = InChildren(type, includeInactive).FirstOrDefault();
            return found ?? EngineHost.ComponentWanted(this, type);
        }
        public T[] GetComponentsInChildren<T>() { return InChildren(typeof(T), false).Cast<T>().ToArray(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return InChildren(typeof(T), includeInactive).Cast<T>().ToArray(); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false) { return InChildren(type, includeInactive).ToArray(); }
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results) { results.Clear(); results.AddRange(InChildren(typeof(T), includeInactive).Cast<T>()); }
        public void GetComponentsInChildren<T>(List<T> results) { GetComponentsInChildren(false, results); }

        IEnumerable<Component> InChildren(Type type, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) yield break;
            foreach (Component c in m_components.ToArray())
                if (type.IsInstanceOfType(c)) yield return c;
            foreach (Transform child in m_transform.m_children.ToArray())
                foreach (Component c in child.gameObject.InChildren(type, includeInactive))
                    yield return c;
        }


        /// <summary>
        /// This stub walks up through inactive parents too and returns the first match; Unity's
        /// GetComponentInParent, by default, returns components only from active GameObjects.
        /// </summary>
        public T GetComponentInParent<T>()
        {
            for (Transform t = m_transform; t != null; t = t.m_parent)
                foreach (Component c in t.gameObject.m_components)
                    if (c is T found) return found;
            return default(T);
        }

        // --- finding ---
        public static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                string path = name.TrimStart('/');
                int slash = path.IndexOf('/');
                string rootName = slash < 0 ? path : path.Substring(0, slash);
                foreach (GameObject root in EngineHost.AllGameObjects())
                {
                    if (root.m_transform.m_parent != null || root.name != rootName) continue;
                    Transform t = slash < 0 ? root.m_transform : root.m_transform.Find(path.Substring(slash + 1));
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            return EngineHost.AllGameObjects().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return EngineHost.AllGameObjects().Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
        }

        internal override void DestroyNow() { Lifecycle.DestroyGameObject(this); }
    }

}
