/// <summary>
/// Declares NONE, BIG, SMALL, so BIG is 1 here, whereas in BRIDAVEXBattleTagType SMALL is 1.
/// </summary>
public enum BRIDAVEXOperationBattleTagType
{
    NONE,
    BIG,
    SMALL,
}
