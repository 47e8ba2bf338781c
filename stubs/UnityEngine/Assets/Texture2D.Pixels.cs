// Stand-in for UnityEngine.Texture2D's pixel access (GetPixel, SetPixel): the texture keeps the pixels written to it,
// one Color per texel; image files loaded with LoadImage are not decoded, so their pixels read as written (clear until then).
namespace UnityEngine
{
    public partial class Texture2D
    {
        Color[] m_pixels;

        Color[] pixels
        {
            get
            {
                int count = System.Math.Max(width, 0) * System.Math.Max(height, 0);
                if (m_pixels == null || m_pixels.Length != count)
                    m_pixels = new Color[count];
                return m_pixels;
            }
        }

        /// <summary>The texel at (x, y), y counted from the bottom; coordinates outside the texture clamp to its edge.</summary>
        public Color GetPixel(int x, int y)
        {
            if (width <= 0 || height <= 0)
                return new Color(0f, 0f, 0f, 0f);
            x = Mathf.Clamp(x, 0, width - 1);
            y = Mathf.Clamp(y, 0, height - 1);
            return pixels[y * width + x];
        }

        public void SetPixel(int x, int y, Color color)
        {
            if (x < 0 || y < 0 || x >= width || y >= height)
                return;
            pixels[y * width + x] = color;
        }
    }
}
