// Stand-in for the VPaint vertex-painting plug-in's layer blend modes, as the game exposes them to Lua.
namespace Valkyrie.VPaint
{
    public enum VPaintBlendMode
    {
        Opaque,
        Additive,
        Multiply,
        Overlay,
    }
}
