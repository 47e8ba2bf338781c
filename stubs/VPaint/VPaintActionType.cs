// Stand-in for the VPaint vertex-painting plug-in's adjustment kinds, as the game exposes them to Lua.
namespace Valkyrie.VPaint
{
    public enum VPaintActionType
    {
        HueShift,
        Saturation,
        Brightness,
        OpacityAdjustment,
        Contrast,
        TintColor,
    }
}
