/*
 * Speed-up kinds with explicit int values 1 to 8, and None at 0 as the default.
 */
namespace SLGGame
{
    public enum SpeedWinType
    {
        None = 0,
        BuildingSpeed = 1,
        ScienceSpeed = 2,
        AtrologySpeed = 3,
        ApparatusSpeed = 4,
        RecruitOrCureSpeed = 5,
        WallRecoverSpeed = 6,
        ForgeSpeed = 7,
        PubTaskSpeed = 8,
    }
}
