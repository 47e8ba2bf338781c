/*
 * Statistics kinds 0 to 8 in three groups, each a Total entry followed by two named parts.
 */
namespace SLGGame
{
    public enum StatisticsType
    {
        DPSTotal = 0,
        DPSNormal = 1,
        DPSSkill = 2,
        CureShieldTotal = 3,
        Cure = 4,
        Shield = 5,
        BeHurtTotal = 6,
        BeHurtMagic = 7,
        BeHurtPhysics = 8
    }
}
