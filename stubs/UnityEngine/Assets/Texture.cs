// Stand-in for UnityEngine's drawing assets (Texture, Texture2D, Sprite, Material, Shader, Font): they keep their names and sizes; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TextureFormat
    {
        Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, ETC_RGB4 = 34, ETC2_RGBA8 = 47,
        ARGB4444 = 100, RGB565, R16, DXT1, DXT5, RGBA4444, BGRA32, RHalf, RGHalf, RGBAHalf, RFloat, RGFloat, RGBAFloat, YUY2,
        RGB9e5Float, BC4, BC5, BC6H, BC7, PVRTC_RGB2, PVRTC_RGBA2, PVRTC_RGB4, PVRTC_RGBA4, ATC_RGB4, ATC_RGBA8,
        EAC_R, EAC_R_SIGNED, EAC_RG, EAC_RG_SIGNED, ETC2_RGB, ETC2_RGBA1, ETC_RGB4_3DS, ETC_RGBA8_3DS,
        ASTC_RGB_4x4, ASTC_RGB_5x5, ASTC_RGB_6x6, ASTC_RGB_8x8, ASTC_RGB_10x10, ASTC_RGB_12x12,
        ASTC_RGBA_4x4, ASTC_RGBA_5x5, ASTC_RGBA_6x6, ASTC_RGBA_8x8, ASTC_RGBA_10x10, ASTC_RGBA_12x12, RG16, R8,
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public partial class Texture2D : Texture
    {
        byte[] m_data;

        /// <summary>
        /// The two-argument constructor leaves the mip chain off, so mipmapCount is 1, whereas
        /// Unity's Texture2D(width, height) makes a texture with mipmaps.
        /// </summary>
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) : this(width, height) { format = textureFormat; m_mipChain = mipChain; }
        public TextureFormat format { get; private set; } = TextureFormat.RGBA32;
        bool m_mipChain;
        /// <summary>1 without a mip chain, else one level per halving of the larger side down to 1 pixel.</summary>
        public int mipmapCount
        {
            get
            {
                int levels = 1;
                if (m_mipChain)
                    for (int size = System.Math.Max(width, height); size > 1; size >>= 1) levels++;
                return levels;
            }
        }

        /// <summary>Keeps the image's bytes; a PNG or JPEG header gives the size.</summary>
        public bool LoadImage(byte[] data)
        {
            if (data == null || data.Length == 0) return false;
            m_data = data;
            if (data.Length >= 24 && data[0] == 0x89 && data[1] == (byte)'P' && data[2] == (byte)'N' && data[3] == (byte)'G')
            {
                width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
                height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
            }
            return true;
        }
        /// <summary>
        /// Gives back the bytes last given to LoadImage, or null if it was never called, whereas
        /// Unity encodes the texture's current pixels as PNG.
        /// </summary>
        public byte[] EncodeToPNG() { return m_data; }
        public void Apply() { }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; } = 100f;
        /// <summary>
        /// The box is always centred on zero whatever the pivot, whereas in Unity the centre of a
        /// sprite's bounds moves with its pivot.
        /// </summary>
        public Bounds bounds { get { return new Bounds(Vector3.zero, new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0f)); } }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return Create(texture, rect, pivot, 100f); }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            return new Sprite { texture = texture, rect = rect, pivot = pivot, pixelsPerUnit = pixelsPerUnit, name = texture != null ? texture.name : "" };
        }
    }

    public class Shader : Object
    {
        static readonly Dictionary<string, Shader> s_shaders = new Dictionary<string, Shader>();

        /// <summary>Every shader name is known: the shader is a named placeholder.</summary>
        public static Shader Find(string name)
        {
            if (!s_shaders.TryGetValue(name, out Shader s)) s_shaders[name] = s = new Shader { name = name };
            return s;
        }
        /// <summary>
        /// A string hash: it may differ from one run to the next and two names may share one,
        /// unlike Unity, which gives each name its own ID.
        /// </summary>
        public static int PropertyToID(string name) { return name.GetHashCode(); }
        /// <summary>Every shader runs: nothing is drawn.</summary>
        public bool isSupported { get { return true; } }
    }

    /// <summary>A set of shader variants: warming it up compiles nothing, nothing is drawn.</summary>
    public class ShaderVariantCollection : Object
    {
        public bool isWarmedUp { get; private set; }
        public void WarmUp() { isWarmedUp = true; }
    }

    public partial class Material : Object
    {
        readonly Dictionary<string, object> m_values = new Dictionary<string, object>();

        public Material(Shader shader) { this.shader = shader; name = shader != null ? shader.name : ""; }
        public Material(Material source) { shader = source.shader; name = source.name; foreach (var p in source.m_values) m_values[p.Key] = p.Value; }

        public Shader shader { get; set; }
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public int renderQueue { get; set; } = 2000;

        T Get<T>(string name) { return m_values.TryGetValue(name, out object v) && v is T t ? t : default(T); }
        /// <summary>
        /// True only for names given a value on this material, whereas Unity's HasProperty asks
        /// whether the shader has the property.
        /// </summary>
        public bool HasProperty(string name) { return m_values.ContainsKey(name); }
        public void SetColor(string name, Color value) { m_values[name] = value; }
        public Color GetColor(string name) { return m_values.ContainsKey(name) ? Get<Color>(name) : Color.white; }
        public void SetFloat(string name, float value) { m_values[name] = value; }
        public float GetFloat(string name) { return Get<float>(name); }
        public void SetInt(string name, int value) { m_values[name] = value; }
        public void SetVector(string name, Vector4 value) { m_values[name] = value; }
        public void SetTexture(string name, Texture value) { m_values[name] = value; }
        public Texture GetTexture(string name) { return Get<Texture>(name); }
        public void EnableKeyword(string keyword) { m_values["keyword:" + keyword] = true; }
        public void DisableKeyword(string keyword) { m_values.Remove("keyword:" + keyword); }
    }

    public class Font : Object
    {
        public Font() { }
        public Font(string name) { this.name = name; }
    }
}
