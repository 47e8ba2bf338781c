// Stand-in for UnityEngine.RectTransform and RectTransformUtility: a UI transform with anchors, pivot and size; the layout arithmetic is Unity's, nothing is drawn.
using System;

namespace UnityEngine
{
    public class RectTransform : Transform
    {
        public enum Axis { Horizontal = 0, Vertical = 1 }
        public enum Edge { Left = 0, Right = 1, Top = 2, Bottom = 3 }

        Vector2 m_anchorMin = new Vector2(0.5f, 0.5f), m_anchorMax = new Vector2(0.5f, 0.5f);
        Vector2 m_sizeDelta = new Vector2(100f, 100f);
        Vector2 m_pivot = new Vector2(0.5f, 0.5f);

        internal override void CopyFrom(Transform from)
        {
            base.CopyFrom(from);
            if (from is RectTransform r) { m_anchorMin = r.m_anchorMin; m_anchorMax = r.m_anchorMax; m_sizeDelta = r.m_sizeDelta; m_pivot = r.m_pivot; }
        }

        Rect ParentRect { get { return parent is RectTransform p ? p.rect : new Rect(0, 0, 0, 0); } }

        // Where the anchors put the pivot in the parent's local space, before anchoredPosition.
        Vector2 AnchorReference
        {
            get
            {
                Rect pr = ParentRect;
                Vector2 a = new Vector2(Mathf.Lerp(m_anchorMin.x, m_anchorMax.x, m_pivot.x), Mathf.Lerp(m_anchorMin.y, m_anchorMax.y, m_pivot.y));
                return new Vector2(pr.x + a.x * pr.width, pr.y + a.y * pr.height);
            }
        }

        public Vector2 anchorMin { get { return m_anchorMin; } set { Vector2 ap = anchoredPosition; m_anchorMin = value; anchoredPosition = ap; } }
        public Vector2 anchorMax { get { return m_anchorMax; } set { Vector2 ap = anchoredPosition; m_anchorMax = value; anchoredPosition = ap; } }
        public Vector2 sizeDelta { get { return m_sizeDelta; } set { m_sizeDelta = value; } }
        public Vector2 pivot { get { return m_pivot; } set { m_pivot = value; } }

        public Vector2 anchoredPosition
        {
            // anchoredPosition is derived from the stored localPosition, so a new pivot or a
            // resized parent shifts anchoredPosition. Unity keeps anchoredPosition and moves the
            // object instead.
            get { Vector3 l = localPosition; return new Vector2(l.x, l.y) - AnchorReference; }
            set { Vector2 r = AnchorReference + value; localPosition = new Vector3(r.x, r.y, localPosition.z); }
        }
        public Vector3 anchoredPosition3D
        {
            get { Vector2 a = anchoredPosition; return new Vector3(a.x, a.y, localPosition.z); }
            set { anchoredPosition = new Vector2(value.x, value.y); Vector3 l = localPosition; l.z = value.z; localPosition = l; }
        }

        /// <summary>The rectangle in this transform's local space: its size from sizeDelta and the anchors' span of the parent.</summary>
        public Rect rect
        {
            get
            {
                Rect pr = ParentRect;
                Vector2 size = m_sizeDelta + new Vector2((m_anchorMax.x - m_anchorMin.x) * pr.width, (m_anchorMax.y - m_anchorMin.y) * pr.height);
                return new Rect(-m_pivot.x * size.x, -m_pivot.y * size.y, size.x, size.y);
            }
        }

        public Vector2 offsetMin
        {
            get { return anchoredPosition - Vector2.Scale(m_sizeDelta, m_pivot); }
            set
            {
                Vector2 offset = value - offsetMin;
                m_sizeDelta -= offset;
                anchoredPosition += Vector2.Scale(offset, Vector2.one - m_pivot);
            }
        }
        public Vector2 offsetMax
        {
            get { return anchoredPosition + Vector2.Scale(m_sizeDelta, Vector2.one - m_pivot); }
            set
            {
                Vector2 offset = value - offsetMax;
                m_sizeDelta += offset;
                anchoredPosition += Vector2.Scale(offset, m_pivot);
            }
        }

        public void SetSizeWithCurrentAnchors(Axis axis, float size)
        {
            Rect pr = ParentRect;
            int i = (int)axis;
            Vector2 sd = m_sizeDelta;
            sd[i] = size - (i == 0 ? pr.width : pr.height) * (m_anchorMax[i] - m_anchorMin[i]);
            m_sizeDelta = sd;
        }

        public void GetLocalCorners(Vector3[] fourCornersArray)
        {
            Rect r = rect;
            fourCornersArray[0] = new Vector3(r.xMin, r.yMin, 0f);
            fourCornersArray[1] = new Vector3(r.xMin, r.yMax, 0f);
            fourCornersArray[2] = new Vector3(r.xMax, r.yMax, 0f);
            fourCornersArray[3] = new Vector3(r.xMax, r.yMin, 0f);
        }
        public void GetWorldCorners(Vector3[] fourCornersArray)
        {
            GetLocalCorners(fourCornersArray);
            for (int i = 0; i < 4; i++) fourCornersArray[i] = TransformPoint(fourCornersArray[i]);
        }
    }

    public static class RectTransformUtility
    {
        // The point where the screen ray meets the rectangle's plane. With no camera (an overlay canvas) screen and world coincide.
        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            worldPoint = screenPoint;
            // With no camera the screen point comes back with z 0, whatever the rectangle's depth
            // or tilt. Unity instead casts a forward ray onto the rectangle's plane.
            if (cam == null) return true;
            Ray ray = cam.ScreenPointToRay(screenPoint);
            Vector3 normal = rect.rotation * Vector3.back;
            float denom = Vector3.Dot(ray.direction, normal);
            if (Mathf.Abs(denom) < 1e-6f) return false;
            float t = Vector3.Dot(rect.position - ray.origin, normal) / denom;
            if (t < 0f) return false;
            worldPoint = ray.GetPoint(t);
            return true;
        }

        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = Vector2.zero;
            if (!ScreenPointToWorldPointInRectangle(rect, screenPoint, cam, out Vector3 world)) return false;
            localPoint = rect.InverseTransformPoint(world);
            return true;
        }
    }
}
