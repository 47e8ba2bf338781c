// Stand-in for UnityEngine.Transform: the hierarchy, and positions, rotations and scales in local and world space.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{

    public class Transform : Component, IEnumerable
    {
        internal Transform m_parent;
        internal readonly List<Transform> m_children = new List<Transform>();
        Vector3 m_localPosition;
        Quaternion m_localRotation = Quaternion.identity;
        Vector3 m_localScale = Vector3.one;

        protected Transform() { }

        internal virtual void TakeOver(Transform old)
        {
            m_parent = old.m_parent;
            if (m_parent != null) m_parent.m_children[m_parent.m_children.IndexOf(old)] = this;
            foreach (Transform c in old.m_children) { c.m_parent = this; m_children.Add(c); }
            old.m_children.Clear();
            CopyLocal(old);
        }
        // Instantiate copies the local values (a RectTransform adds its own).
        internal virtual void CopyFrom(Transform from) { CopyLocal(from); }
        internal void CopyLocal(Transform from)
        {
            m_localPosition = from.m_localPosition; m_localRotation = from.m_localRotation; m_localScale = from.m_localScale;
        }


        // --- hierarchy ---
        public Transform parent { get { return m_parent; } set { SetParent(value, true); } }
        public Transform root { get { Transform t = this; while (t.m_parent != null) t = t.m_parent; return t; } }
        public int childCount { get { return m_children.Count; } }
        public Transform GetChild(int index) { return m_children[index]; }
        public IEnumerator GetEnumerator() { return m_children.ToArray().GetEnumerator(); }

        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == m_parent) return;
            for (Transform t = p; t != null; t = t.m_parent) if (t == this) return;
            Vector3 pos = position; Quaternion rot = rotation; Vector3 scale = lossyScale;
            bool wasActive = gameObject.activeInHierarchy;
            if (m_parent != null) m_parent.m_children.Remove(this);
            else EngineHost.MoveToEnd(gameObject, false);
            m_parent = p;
            if (p != null) p.m_children.Add(this);
            else EngineHost.MoveToEnd(gameObject, true);
            if (worldPositionStays)
            {
                position = pos; rotation = rot;
                Vector3 ps = p != null ? p.lossyScale : Vector3.one;
                m_localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
            }
            OnParentChanged();
            bool isActive = gameObject.activeInHierarchy;
            if (isActive && !wasActive) Lifecycle.Activate(gameObject);
            else if (!isActive && wasActive) Lifecycle.Deactivate(gameObject);
        }
        internal virtual void OnParentChanged() { }
        static float Div(float a, float b) { return b == 0f ? a : a / b; }

        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform next = null;
                if (part == "..") next = t.m_parent;
                else foreach (Transform c in t.m_children) if (c.name == part) { next = c; break; }
                if (next == null) return null;
                t = next;
            }
            return t;
        }

        List<Transform> Siblings { get { return m_parent != null ? m_parent.m_children : null; } }
        /// <summary>
        /// A root transform has no sibling list here, so the call does nothing; in Unity it
        /// reorders the object among the scene's root objects.
        /// </summary>
        public void SetSiblingIndex(int index)
        {
            List<Transform> s = Siblings;
            if (s == null) return;
            s.Remove(this);
            s.Insert(Mathf.Clamp(index, 0, s.Count), this);
        }
        public void SetAsFirstSibling() { SetSiblingIndex(0); }
        public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }

        // --- local space ---
        public Vector3 localPosition { get { return m_localPosition; } set { m_localPosition = value; } }
        public Quaternion localRotation { get { return m_localRotation; } set { m_localRotation = value; } }
        public Vector3 localScale { get { return m_localScale; } set { m_localScale = value; } }
        public Vector3 localEulerAngles { get { return m_localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }

        // --- world space ---
        public Vector3 position
        {
            get { return m_parent != null ? m_parent.TransformPoint(m_localPosition) : m_localPosition; }
            set { localPosition = m_parent != null ? m_parent.InverseTransformPoint(value) : value; }
        }
        public Quaternion rotation
        {
            get { return m_parent != null ? m_parent.rotation * m_localRotation : m_localRotation; }
            set { localRotation = m_parent != null ? Quaternion.Inverse(m_parent.rotation) * value : value; }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        /// <summary>
        /// Multiplies scales axis by axis and ignores rotation; Unity derives lossyScale from the
        /// world matrix, so under a rotated parent with non-uniform scale the results differ.
        /// </summary>
        public Vector3 lossyScale { get { return m_parent != null ? Vector3.Scale(m_parent.lossyScale, m_localScale) : m_localScale; } }
        public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }
        public Vector3 right { get { return rotation * Vector3.right; } set { rotation = Quaternion.FromToRotation(Vector3.right, value); } }
        public Vector3 up { get { return rotation * Vector3.up; } set { rotation = Quaternion.FromToRotation(Vector3.up, value); } }


        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 local = m_localRotation * Vector3.Scale(m_localScale, p) + m_localPosition;
            return m_parent != null ? m_parent.TransformPoint(local) : local;
        }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 inParent = m_parent != null ? m_parent.InverseTransformPoint(p) : p;
            Vector3 v = Quaternion.Inverse(m_localRotation) * (inParent - m_localPosition);
            return new Vector3(Div(v.x, m_localScale.x), Div(v.y, m_localScale.y), Div(v.z, m_localScale.z));
        }
    }
}
