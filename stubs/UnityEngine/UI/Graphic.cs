// Stand-in for UnityEngine.UI's graphics (Graphic, MaskableGraphic, Text, Image, RawImage, mesh effects, Shadow): they hold their state; nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public interface ICanvasRaycastFilter { bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera); }

    public enum TextAnchor { UpperLeft = 0, UpperCenter = 1, UpperRight = 2, MiddleLeft = 3, MiddleCenter = 4, MiddleRight = 5, LowerLeft = 6, LowerCenter = 7, LowerRight = 8 }
    public enum FontStyle { Normal = 0, Bold = 1, Italic = 2, BoldAndItalic = 3 }
    public enum HorizontalWrapMode { Wrap = 0, Overflow = 1 }
    public enum VerticalWrapMode { Truncate = 0, Overflow = 1 }

    public struct UIVertex
    {
        public Vector3 position;
        public Vector3 normal;
        public Vector4 tangent;
        public Color32 color;
        public Vector2 uv0, uv1, uv2, uv3;
    }
}

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public abstract class Graphic : UIBehaviour
    {
        [SerializeField] protected Material m_Material;
        [SerializeField] Color m_Color = Color.white;
        [SerializeField] bool m_RaycastTarget = true;

        public virtual Color color { get { return m_Color; } set { m_Color = value; } }
        public virtual bool raycastTarget { get { return m_RaycastTarget; } set { m_RaycastTarget = value; } }
        public virtual Material material { get { return m_Material; } set { m_Material = value; } }
        /// <summary>
        /// Unity falls back to a white texture when a graphic has no texture of its own; this stub
        /// gives null, as do Image with no sprite and RawImage with no texture.
        /// </summary>
        public virtual Texture mainTexture { get { return null; } }
        public RectTransform rectTransform { get { return transform as RectTransform; } }
        public Canvas canvas { get { return GetComponentInParent<Canvas>(); } }
        protected bool useLegacyMeshGeneration { get; set; } = true;

        public virtual void SetAllDirty() { }
        public virtual void SetVerticesDirty() { }
        public virtual void SetMaterialDirty() { }
        public virtual void SetNativeSize() { }

        /// <summary>Fills the mesh the graphic would draw; the effects on the object then modify it.</summary>
        protected virtual void OnPopulateMesh(VertexHelper vh)
        {
            Rect r = rectTransform != null ? rectTransform.rect : new Rect();
            vh.Clear();
            vh.AddVert(new Vector3(r.xMin, r.yMin), color, new Vector2(0f, 0f));
            vh.AddVert(new Vector3(r.xMin, r.yMax), color, new Vector2(0f, 1f));
            vh.AddVert(new Vector3(r.xMax, r.yMax), color, new Vector2(1f, 1f));
            vh.AddVert(new Vector3(r.xMax, r.yMin), color, new Vector2(1f, 0f));
            vh.AddTriangle(0, 1, 2);
            vh.AddTriangle(2, 3, 0);
        }
    }

    public abstract class MaskableGraphic : Graphic
    {
        [SerializeField] bool m_Maskable = true;
        public bool maskable { get { return m_Maskable; } set { m_Maskable = value; } }
    }

    /// <summary>A text's font settings.</summary>
    [Serializable]
    public class FontData
    {
        public static FontData defaultFontData { get { return new FontData { fontSize = 14 }; } }
        public Font font { get; set; }
        public int fontSize { get; set; }
        public FontStyle fontStyle { get; set; }
        public TextAnchor alignment { get; set; }
    }

    public class Text : MaskableGraphic
    {
        [SerializeField] string m_Text = "";
        [SerializeField] Font m_Font;
        [SerializeField] int m_FontSize = 14;
        [SerializeField] FontStyle m_FontStyle;
        [SerializeField] TextAnchor m_Alignment;
        [SerializeField] float m_LineSpacing = 1f;
        [SerializeField] bool m_RichText = true;
        [SerializeField] bool m_BestFit;
        [SerializeField] HorizontalWrapMode m_HorizontalOverflow;
        [SerializeField] VerticalWrapMode m_VerticalOverflow;

        public virtual string text { get { return m_Text; } set { m_Text = value ?? ""; } }
        public Font font { get { return m_Font; } set { m_Font = value; } }
        public int fontSize { get { return m_FontSize; } set { m_FontSize = value; } }
        public FontStyle fontStyle { get { return m_FontStyle; } set { m_FontStyle = value; } }
        public TextAnchor alignment { get { return m_Alignment; } set { m_Alignment = value; } }
        public float lineSpacing { get { return m_LineSpacing; } set { m_LineSpacing = value; } }
        public bool supportRichText { get { return m_RichText; } set { m_RichText = value; } }
        public bool resizeTextForBestFit { get { return m_BestFit; } set { m_BestFit = value; } }
        public HorizontalWrapMode horizontalOverflow { get { return m_HorizontalOverflow; } set { m_HorizontalOverflow = value; } }
        public VerticalWrapMode verticalOverflow { get { return m_VerticalOverflow; } set { m_VerticalOverflow = value; } }

        // No glyphs are laid out: a wide (CJK) character counts a full font size, any other half of it.
        public virtual float preferredWidth
        {
            get
            {
                float widest = 0f;
                // Every character counts toward the width, so with rich text on, a tag such as <b>
                // adds width; Unity does not lay out tag characters.
                foreach (string line in m_Text.Split('\n'))
                {
                    float w = 0f;
                    foreach (char c in line) w += c > 0x2E80 ? m_FontSize : m_FontSize * 0.5f;
                    widest = Math.Max(widest, w);
                }
                return widest;
            }
        }
        public virtual float preferredHeight
        {
            get
            {
                float width = rectTransform != null && m_HorizontalOverflow == HorizontalWrapMode.Wrap ? rectTransform.rect.width : 0f;
                int lines = 0;
                foreach (string line in m_Text.Split('\n'))
                {
                    float w = 0f;
                    foreach (char c in line) w += c > 0x2E80 ? m_FontSize : m_FontSize * 0.5f;
                    // Lines wrap by estimated width, not at word boundaries. For example, fontSize
                    // 14 and the text "abcd" in a rect 20 wide give a width of 4 × 7 = 28, which
                    // rounds up to 2 lines, so the height is 2 × 14 × 1 = 28. Unity takes its line
                    // height from the font instead.
                    lines += width > 0f ? Math.Max(1, (int)Math.Ceiling(w / width)) : 1;
                }
                return lines * m_FontSize * m_LineSpacing;
            }
        }
    }

    public class Image : MaskableGraphic
    {
        public enum Type { Simple = 0, Sliced = 1, Tiled = 2, Filled = 3 }
        public enum FillMethod { Horizontal = 0, Vertical = 1, Radial90 = 2, Radial180 = 3, Radial360 = 4 }

        [SerializeField] Sprite m_Sprite;
        [NonSerialized] Sprite m_OverrideSprite;
        [SerializeField] Type m_Type;
        [SerializeField] FillMethod m_FillMethod = FillMethod.Radial360;
        [SerializeField] float m_FillAmount = 1f;
        [SerializeField] bool m_FillClockwise = true;
        [SerializeField] int m_FillOrigin;
        [SerializeField] bool m_PreserveAspect;

        public Sprite sprite { get { return m_Sprite; } set { m_Sprite = value; } }
        public Sprite overrideSprite { get { return m_OverrideSprite != null ? m_OverrideSprite : m_Sprite; } set { m_OverrideSprite = value; } }
        public Type type { get { return m_Type; } set { m_Type = value; } }
        public FillMethod fillMethod { get { return m_FillMethod; } set { m_FillMethod = value; } }
        public float fillAmount { get { return m_FillAmount; } set { m_FillAmount = Mathf.Clamp01(value); } }
        public bool fillClockwise { get { return m_FillClockwise; } set { m_FillClockwise = value; } }
        public int fillOrigin { get { return m_FillOrigin; } set { m_FillOrigin = value; } }
        public bool preserveAspect { get { return m_PreserveAspect; } set { m_PreserveAspect = value; } }
        public override Texture mainTexture { get { return overrideSprite != null ? overrideSprite.texture : null; } }

        /// <summary>Sizes the rectangle to the sprite's pixels.</summary>
        public override void SetNativeSize()
        {
            Sprite s = overrideSprite;
            if (s == null || rectTransform == null) return;
            rectTransform.anchorMax = rectTransform.anchorMin;
            // The size is the sprite's raw pixel size; Unity also scales it by the sprite's pixels
            // per unit against the canvas's reference pixels per unit.
            rectTransform.sizeDelta = new Vector2(s.rect.width, s.rect.height);
        }
    }

    public class RawImage : MaskableGraphic
    {
        [SerializeField] Texture m_Texture;
        [SerializeField] Rect m_UVRect = new Rect(0f, 0f, 1f, 1f);

        public Texture texture { get { return m_Texture; } set { m_Texture = value; } }
        public Rect uvRect { get { return m_UVRect; } set { m_UVRect = value; } }
        public override Texture mainTexture { get { return m_Texture; } }
        public override void SetNativeSize()
        {
            if (m_Texture == null || rectTransform == null) return;
            rectTransform.anchorMax = rectTransform.anchorMin;
            rectTransform.sizeDelta = new Vector2(m_Texture.width * m_UVRect.width, m_Texture.height * m_UVRect.height);
        }
    }

    /// <summary>The vertices and triangles of a graphic's mesh, for mesh effects.</summary>
    public class VertexHelper : IDisposable
    {
        readonly List<UIVertex> m_vertices = new List<UIVertex>();
        readonly List<int> m_indices = new List<int>();

        public int currentVertCount { get { return m_vertices.Count; } }
        public int currentIndexCount { get { return m_indices.Count; } }

        public void Clear() { m_vertices.Clear(); m_indices.Clear(); }
        public void PopulateUIVertex(ref UIVertex vertex, int i) { vertex = m_vertices[i]; }
        public void SetUIVertex(UIVertex vertex, int i) { m_vertices[i] = vertex; }
        public void AddVert(Vector3 position, Color32 color, Vector2 uv0)
        {
            m_vertices.Add(new UIVertex { position = position, color = color, uv0 = uv0, normal = Vector3.back, tangent = new Vector4(1f, 0f, 0f, -1f) });
        }
        public void AddVert(UIVertex v) { m_vertices.Add(v); }
        public void AddTriangle(int idx0, int idx1, int idx2) { m_indices.Add(idx0); m_indices.Add(idx1); m_indices.Add(idx2); }

        /// <summary>One vertex per triangle corner, three per triangle.</summary>
        public void GetUIVertexStream(List<UIVertex> stream)
        {
            stream.Clear();
            foreach (int i in m_indices) stream.Add(m_vertices[i]);
        }
        public void AddUIVertexTriangleStream(List<UIVertex> verts)
        {
            int start = m_vertices.Count;
            m_vertices.AddRange(verts);
            for (int i = 0; i < verts.Count; i++) m_indices.Add(start + i);
        }
        public void Dispose() { Clear(); }
    }

    [RequireComponent(typeof(RectTransform))]
    public abstract class BaseMeshEffect : UIBehaviour
    {
        public Graphic graphic { get { return GetComponent<Graphic>(); } }
        public abstract void ModifyMesh(VertexHelper vh);
    }

    public class Shadow : BaseMeshEffect
    {
        [SerializeField] Color m_EffectColor = new Color(0f, 0f, 0f, 0.5f);
        [SerializeField] Vector2 m_EffectDistance = new Vector2(1f, -1f);
        public Color effectColor { get { return m_EffectColor; } set { m_EffectColor = value; } }
        public Vector2 effectDistance { get { return m_EffectDistance; } set { m_EffectDistance = value; } }
        /// <summary>
        /// Nothing is added here, while Unity's Shadow adds a copy of each vertex, offset by
        /// effectDistance and tinted with effectColor.
        /// </summary>
        public override void ModifyMesh(VertexHelper vh) { }
    }
}
