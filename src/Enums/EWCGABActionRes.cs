/// <summary>
/// Declares FAIL, DEAL_SUC, DONE_SUC, INVALID as 0 to 3; FAIL is the default.
/// </summary>
public enum EWCGABActionRes
{
    FAIL,
    DEAL_SUC,
    DONE_SUC,
    INVALID,
}
