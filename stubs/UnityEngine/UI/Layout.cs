// Stand-in for UnityEngine.UI's layout and canvas components (LayoutElement, layout groups, LayoutUtility, ScrollRect, Canvas, CanvasScaler,
// GraphicRaycaster, Mask, RectMask2D): they hold their settings; ScrollRect's normalized positions move its content as in Unity. Nothing is drawn.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public enum RenderMode { ScreenSpaceOverlay = 0, ScreenSpaceCamera = 1, WorldSpace = 2 }

    [RequireComponent(typeof(RectTransform))]
    public sealed class Canvas : Behaviour
    {
        public RenderMode renderMode { get; set; }
        public int sortingOrder { get; set; }
        public bool overrideSorting { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public Camera worldCamera { get; set; }
        public float planeDistance { get; set; } = 100f;
        public float scaleFactor { get; set; } = 1f;
        /// <summary>The canvas's area in screen pixels: the whole screen.</summary>
        public Rect pixelRect { get { return new Rect(0f, 0f, Screen.width, Screen.height); } }
        /// <summary>
        /// Does nothing here, while Unity's ForceUpdateCanvases runs pending layout and canvas
        /// rebuilds at once, so rect sizes are not refreshed by this call.
        /// </summary>
        public static void ForceUpdateCanvases() { }
    }

    [Serializable]
    public class RectOffset
    {
        public RectOffset() { }
        public RectOffset(int left, int right, int top, int bottom) { this.left = left; this.right = right; this.top = top; this.bottom = bottom; }
        [SerializeField] int m_Left, m_Right, m_Top, m_Bottom;
        public int left { get { return m_Left; } set { m_Left = value; } }
        public int right { get { return m_Right; } set { m_Right = value; } }
        public int top { get { return m_Top; } set { m_Top = value; } }
        public int bottom { get { return m_Bottom; } set { m_Bottom = value; } }
        public int horizontal { get { return m_Left + m_Right; } }
        public int vertical { get { return m_Top + m_Bottom; } }
    }
}

namespace UnityEngine.UI
{
    /// <summary>
    /// Only holds its settings: nothing here changes Canvas.scaleFactor, which Unity's CanvasScaler
    /// sets from these settings and the screen size.
    /// </summary>
    public class CanvasScaler : UIBehaviour
    {
        public enum ScaleMode { ConstantPixelSize = 0, ScaleWithScreenSize = 1, ConstantPhysicalSize = 2 }
        public enum ScreenMatchMode { MatchWidthOrHeight = 0, Expand = 1, Shrink = 2 }

        [SerializeField] ScaleMode m_UiScaleMode;
        [SerializeField] Vector2 m_ReferenceResolution = new Vector2(800f, 600f);
        [SerializeField] ScreenMatchMode m_ScreenMatchMode;
        [SerializeField] float m_MatchWidthOrHeight;

        public ScaleMode uiScaleMode { get { return m_UiScaleMode; } set { m_UiScaleMode = value; } }
        public Vector2 referenceResolution { get { return m_ReferenceResolution; } set { m_ReferenceResolution = value; } }
        public ScreenMatchMode screenMatchMode { get { return m_ScreenMatchMode; } set { m_ScreenMatchMode = value; } }
        public float matchWidthOrHeight { get { return m_MatchWidthOrHeight; } set { m_MatchWidthOrHeight = value; } }
    }

    public class GraphicRaycaster : UIBehaviour
    {
        public enum BlockingObjects { None = 0, TwoD = 1, ThreeD = 2, All = 3 }
        [SerializeField] bool m_IgnoreReversedGraphics = true;
        [SerializeField] BlockingObjects m_BlockingObjects;
        public bool ignoreReversedGraphics { get { return m_IgnoreReversedGraphics; } set { m_IgnoreReversedGraphics = value; } }
        public BlockingObjects blockingObjects { get { return m_BlockingObjects; } set { m_BlockingObjects = value; } }
    }

    public class Mask : UIBehaviour
    {
        [SerializeField] bool m_ShowMaskGraphic = true;
        public bool showMaskGraphic { get { return m_ShowMaskGraphic; } set { m_ShowMaskGraphic = value; } }
    }

    public class RectMask2D : UIBehaviour { }

    public class LayoutElement : UIBehaviour
    {
        [SerializeField] bool m_IgnoreLayout;
        [SerializeField] float m_MinWidth = -1f, m_MinHeight = -1f, m_PreferredWidth = -1f, m_PreferredHeight = -1f, m_FlexibleWidth = -1f, m_FlexibleHeight = -1f;

        public bool ignoreLayout { get { return m_IgnoreLayout; } set { m_IgnoreLayout = value; } }
        public float minWidth { get { return m_MinWidth; } set { m_MinWidth = value; } }
        public float minHeight { get { return m_MinHeight; } set { m_MinHeight = value; } }
        public float preferredWidth { get { return m_PreferredWidth; } set { m_PreferredWidth = value; } }
        public float preferredHeight { get { return m_PreferredHeight; } set { m_PreferredHeight = value; } }
        public float flexibleWidth { get { return m_FlexibleWidth; } set { m_FlexibleWidth = value; } }
        public float flexibleHeight { get { return m_FlexibleHeight; } set { m_FlexibleHeight = value; } }
    }

    /// <summary>
    /// These groups only store their settings and never size or place their children, as Unity's
    /// layout groups do during a layout rebuild.
    /// </summary>
    public abstract class LayoutGroup : UIBehaviour
    {
        [SerializeField] protected RectOffset m_Padding = new RectOffset();
        [SerializeField] protected TextAnchor m_ChildAlignment;
        public RectOffset padding { get { return m_Padding; } set { m_Padding = value; } }
        public TextAnchor childAlignment { get { return m_ChildAlignment; } set { m_ChildAlignment = value; } }
    }

    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        [SerializeField] protected float m_Spacing;
        [SerializeField] protected bool m_ChildForceExpandWidth = true, m_ChildForceExpandHeight = true, m_ChildControlWidth = true, m_ChildControlHeight = true;
        public float spacing { get { return m_Spacing; } set { m_Spacing = value; } }
        public bool childForceExpandWidth { get { return m_ChildForceExpandWidth; } set { m_ChildForceExpandWidth = value; } }
        public bool childForceExpandHeight { get { return m_ChildForceExpandHeight; } set { m_ChildForceExpandHeight = value; } }
        public bool childControlWidth { get { return m_ChildControlWidth; } set { m_ChildControlWidth = value; } }
        public bool childControlHeight { get { return m_ChildControlHeight; } set { m_ChildControlHeight = value; } }
    }

    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup { }
    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup { }

    public class GridLayoutGroup : LayoutGroup
    {
        public enum Constraint { Flexible = 0, FixedColumnCount = 1, FixedRowCount = 2 }
        [SerializeField] Vector2 m_CellSize = new Vector2(100f, 100f);
        [SerializeField] Vector2 m_Spacing = Vector2.zero;
        [SerializeField] Constraint m_Constraint;
        [SerializeField] int m_ConstraintCount = 2;
        public Vector2 cellSize { get { return m_CellSize; } set { m_CellSize = value; } }
        public Vector2 spacing { get { return m_Spacing; } set { m_Spacing = value; } }
        public Constraint constraint { get { return m_Constraint; } set { m_Constraint = value; } }
        public int constraintCount { get { return m_ConstraintCount; } set { m_ConstraintCount = Math.Max(1, value); } }
    }

    public static class LayoutUtility
    {
        /// <summary>The largest height the object's layout elements ask for: a LayoutElement's preferred (else minimum) height, a Text's lines, an Image's sprite.</summary>
        public static float GetPreferredHeight(RectTransform rect) { return Preferred(rect, 1); }
        public static float GetPreferredWidth(RectTransform rect) { return Preferred(rect, 0); }

        /// <summary>
        /// This takes the largest value of all components. Unity uses only the highest-priority
        /// element, where a LayoutElement outranks Text and Image: a LayoutElement with
        /// preferredHeight 50 beside a Text wanting 80 gives 50 in Unity but 80 here.
        /// </summary>
        static float Preferred(RectTransform rect, int axis)
        {
            float best = 0f;
            foreach (Component c in rect.GetComponents<Component>())
            {
                float v = -1f;
                if (c is LayoutElement le && le.isActiveAndEnabled && !le.ignoreLayout)
                {
                    float preferred = axis == 0 ? le.preferredWidth : le.preferredHeight, min = axis == 0 ? le.minWidth : le.minHeight;
                    v = Math.Max(preferred, min);
                }
                else if (c is Text t && t.isActiveAndEnabled) v = axis == 0 ? t.preferredWidth : t.preferredHeight;
                else if (c is Image i && i.isActiveAndEnabled && i.sprite != null) v = axis == 0 ? i.sprite.rect.width : i.sprite.rect.height;
                best = Math.Max(best, v);
            }
            return best;
        }
    }

    public class ScrollRect : UIBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        public enum MovementType { Unrestricted = 0, Elastic = 1, Clamped = 2 }
        [Serializable] public class ScrollRectEvent : UnityEvent<Vector2> { }

        [SerializeField] RectTransform m_Content;
        [SerializeField] RectTransform m_Viewport;
        [SerializeField] bool m_Horizontal = true, m_Vertical = true;
        [SerializeField] MovementType m_MovementType = MovementType.Elastic;
        [SerializeField] bool m_Inertia = true;
        [SerializeField] float m_ScrollSensitivity = 1f;
        /// <summary>
        /// Scrollbars are only stored here. They are not updated when the content moves, and they
        /// do not move the content, as Unity's ScrollRect does.
        /// </summary>
        [SerializeField] Scrollbar m_HorizontalScrollbar, m_VerticalScrollbar;
        [SerializeField] ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();

        public RectTransform content { get { return m_Content; } set { m_Content = value; } }
        public RectTransform viewport { get { return m_Viewport; } set { m_Viewport = value; } }
        public bool horizontal { get { return m_Horizontal; } set { m_Horizontal = value; } }
        public bool vertical { get { return m_Vertical; } set { m_Vertical = value; } }
        public MovementType movementType { get { return m_MovementType; } set { m_MovementType = value; } }
        public bool inertia { get { return m_Inertia; } set { m_Inertia = value; } }
        public float scrollSensitivity { get { return m_ScrollSensitivity; } set { m_ScrollSensitivity = value; } }
        public Scrollbar horizontalScrollbar { get { return m_HorizontalScrollbar; } set { m_HorizontalScrollbar = value; } }
        public Scrollbar verticalScrollbar { get { return m_VerticalScrollbar; } set { m_VerticalScrollbar = value; } }
        public ScrollRectEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }
        public Vector2 velocity { get; set; }
        public void StopMovement() { velocity = Vector2.zero; }

        protected RectTransform viewRect { get { return m_Viewport != null ? m_Viewport : (RectTransform)transform; } }

        /// <summary>The content's box in the view's local space.</summary>
        protected Bounds GetContentBounds()
        {
            if (m_Content == null) return new Bounds();
            var corners = new Vector3[4];
            m_Content.GetWorldCorners(corners);
            RectTransform view = viewRect;
            var b = new Bounds(view.InverseTransformPoint(corners[0]), Vector3.zero);
            for (int i = 1; i < 4; i++) b.Encapsulate(view.InverseTransformPoint(corners[i]));
            return b;
        }
        protected Bounds GetViewBounds() { Rect r = viewRect.rect; return new Bounds(r.center, r.size); }

        public Vector2 normalizedPosition
        {
            get { return new Vector2(horizontalNormalizedPosition, verticalNormalizedPosition); }
            set { SetNormalizedPosition(value.x, 0); SetNormalizedPosition(value.y, 1); }
        }
        public float horizontalNormalizedPosition { get { return GetNormalizedPosition(0); } set { SetNormalizedPosition(value, 0); } }
        public float verticalNormalizedPosition { get { return GetNormalizedPosition(1); } set { SetNormalizedPosition(value, 1); } }

        float GetNormalizedPosition(int axis)
        {
            Bounds content = GetContentBounds(), view = GetViewBounds();
            float hidden = content.size[axis] - view.size[axis];
            if (hidden <= 0f) return view.min[axis] > content.min[axis] ? 1f : 0f;
            return (view.min[axis] - content.min[axis]) / hidden;
        }

        protected virtual void SetNormalizedPosition(float value, int axis)
        {
            if (m_Content == null) return;
            Bounds content = GetContentBounds(), view = GetViewBounds();
            float hidden = content.size[axis] - view.size[axis];
            float newMin = view.min[axis] - value * hidden;
            float offset = newMin - content.min[axis];
            if (Mathf.Abs(offset) < 0.01f) return;
            Vector3 local = m_Content.localPosition;
            local[axis] += offset;
            m_Content.localPosition = local;
            // Listeners hear the change at once, inside the setter, while Unity's ScrollRect
            // raises onValueChanged later, in LateUpdate.
            m_OnValueChanged.Invoke(normalizedPosition);
        }

        public virtual void OnBeginDrag(PointerEventData eventData) { velocity = Vector2.zero; }
        /// <summary>Moves the content with the pointer along the scrolling axes; a Clamped rect keeps it inside the view.</summary>
        public virtual void OnDrag(PointerEventData eventData)
        {
            // The raw pointer delta is added to localPosition, with no elastic damping past the
            // edges and no velocity for inertia, unlike Unity's ScrollRect.
            if (m_Content == null) return;
            Vector2 d = eventData.delta;
            if (!m_Horizontal) d.x = 0f;
            if (!m_Vertical) d.y = 0f;
            m_Content.localPosition += new Vector3(d.x, d.y, 0f);
            if (m_MovementType == MovementType.Clamped)
            {
                if (m_Horizontal) SetNormalizedPosition(Mathf.Clamp01(horizontalNormalizedPosition), 0);
                if (m_Vertical) SetNormalizedPosition(Mathf.Clamp01(verticalNormalizedPosition), 1);
            }
            m_OnValueChanged.Invoke(normalizedPosition);
        }
        public virtual void OnEndDrag(PointerEventData eventData) { }
    }
}
