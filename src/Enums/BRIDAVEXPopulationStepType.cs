/// <summary>
/// Declares NONE, then LIGHT, MID, HEAVY, NO_REWARD as 1 to 4; NONE is default.
/// </summary>
public enum BRIDAVEXPopulationStepType
{
    NONE,
    LIGHT,
    MID,
    HEAVY,
    NO_REWARD,
}
