/*
 * Recycle kinds; None is zero, then decomposition and rebirth.
 */
namespace SLGGame
{
    public enum RecycleType
    {
        None,
        HeroDecomposition,
        HeroRebirth,
        EquipmentDecomposition,
        TreasureDecomposition,
    }
}
