// Stand-in for UnityEngine.RenderTexture: a texture a camera would draw into; it keeps its size and depth, nothing is drawn.
namespace UnityEngine
{
    public class RenderTexture : Texture
    {
        public int depth { get; set; }

        public RenderTexture(int width, int height, int depth)
        {
            this.width = width;
            this.height = height;
            this.depth = depth;
        }
    }
}
