/*
 * Bubble kinds over city buildings: none, resource collection, and idle, free or busy forms for
 * army, apparatus, science and pet school.
 */
namespace SLGGame
{
    public enum BuildingBubbleType
    {
        None,
        ResourceCollect,
        ArmyIdle,
        ArmyRecruitOrCure,
        ApparatusIdle,
        ApparatusFree,
        ApparatusUpgrade,
        ScienceIdle,
        ScienceFree,
        ScienceResearch,
        PetSchoolIdle,
        PetSchoolFree,
        PetSchoolResearch,
    }
}
