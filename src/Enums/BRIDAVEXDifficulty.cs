/// <summary>
/// Declares NONE, EASY, NORMAL, CRAZY as 0 to 3; NONE is the default.
/// </summary>
public enum BRIDAVEXDifficulty
{
    NONE,
    EASY,
    NORMAL,
    CRAZY,
}
