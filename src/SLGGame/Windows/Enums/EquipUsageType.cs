/*
 * Where an equip is used; None is the zero default.
 */
namespace SLGGame
{
    public enum EquipUsageType
    {
        None,
        HeroEquip,
        ArtifactForge,
        ArtifactUpgrade,
    }
}
