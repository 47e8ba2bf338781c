/// <summary>
/// Declares NONE, then four more values numbered 1 to 4; NONE is the default.
/// </summary>
public enum BRIDAVEXTeamConditionType
{
    NONE,
    TEAM_P_R,
    TEAM_V_R,
    TEAM_S_R,
    TEAM_S_COMP,
}
