/// <summary>
/// Declares three values with no NONE; IS_THERE_HERO_TB is zero and the default.
/// </summary>
public enum BRIDAVEXTeamBoolType
{
    IS_THERE_HERO_TB,
    IS_THERE_HERO_UP,
    IS_CITY_LVL_UP,
}
