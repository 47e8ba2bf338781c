/// <summary>
/// Declares PREPARE, FIGHTING, WIN, LOSE, DRAW; PREPARE is zero, so it is the default.
/// </summary>
public enum BRIDAVEXTeamState
{
    PREPARE,
    FIGHTING,
    WIN,
    LOSE,
    DRAW,
}
