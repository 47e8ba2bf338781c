// Stand-in for UnityEngine.Material's main texture placement (mainTextureOffset, mainTextureScale): kept as the
// "_MainTex" texture's offset and scale; nothing is drawn.
namespace UnityEngine
{
    public partial class Material
    {
        Vector2 m_mainTextureOffset = Vector2.zero;
        Vector2 m_mainTextureScale = Vector2.one;

        public Vector2 mainTextureOffset { get { return m_mainTextureOffset; } set { m_mainTextureOffset = value; } }
        public Vector2 mainTextureScale { get { return m_mainTextureScale; } set { m_mainTextureScale = value; } }
    }
}
