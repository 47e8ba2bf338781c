/// <summary>
/// Declares NONE, then four more values numbered 1 to 4; NONE is the default.
/// </summary>
public enum EWCGABTriggerType
{
    NONE,
    SET_AB_V,
    CHG_AB_VALUE,
    START_TIMER,
    PRINT,
}
