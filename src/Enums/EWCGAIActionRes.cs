/// <summary>
/// Has the same first three values as EWCGABActionRes but no INVALID; FAIL is the default.
/// </summary>
public enum EWCGAIActionRes
{
    FAIL,
    DEAL_SUC,
    DONE_SUC,
}
