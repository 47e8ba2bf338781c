/// <summary>
/// Declares NONE, POSITION, DIRECTION as 0 to 2; NONE is the default.
/// </summary>
public enum BRIDAVEXSkillTrackingMethod
{
    NONE,
    POSITION,
    DIRECTION,
}
