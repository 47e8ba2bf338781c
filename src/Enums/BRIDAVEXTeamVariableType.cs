/// <summary>
/// Declares NONE, then ten more values numbered 1 to 10; NONE is the default.
/// </summary>
public enum BRIDAVEXTeamVariableType
{
    NONE,
    NUM,
    TEAM_PRO,
    TEAM_VALUE,
    RND,
    AB_VALUE,
    SPE_GROUP_PRO,
    SPE_GROUP_VALUE,
    SPE_GROUP_RES,
    CAMP_PRO,
    CAMP_RES,
}
