/// <summary>
/// Declares NONE, then three more values numbered 1 to 3; NONE is the default.
/// </summary>
public enum EWCGABConditionType
{
    NONE,
    TEAM_C_S,
    SPE_TEAM_C_S,
    AB_S_COMP,
}
