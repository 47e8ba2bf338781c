/// <summary>
/// Declares NONE, SMALL, BIG as 0 to 2; NONE is the default value.
/// </summary>
public enum BRIDAVEXBattleTagType
{
    NONE,
    SMALL,
    BIG,
}
