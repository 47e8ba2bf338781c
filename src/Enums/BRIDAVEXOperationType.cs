/// <summary>
/// Declares NONE, BUILDING, HEROBUILDING, NORMAL as 0 to 3; NONE is the default.
/// </summary>
public enum BRIDAVEXOperationType
{
    NONE,
    BUILDING,
    HEROBUILDING,
    NORMAL,
}
