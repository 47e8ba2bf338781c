/// <summary>
/// Declares NONE, SURRENDER, UNSURRENDER; NONE is zero, so it is the default.
/// </summary>
public enum BRIDAVEXTeamSurrenderState
{
    NONE,
    SURRENDER,
    UNSURRENDER,
}
