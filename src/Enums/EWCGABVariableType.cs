/// <summary>
/// Declares NONE, then five more values numbered 1 to 5; NONE is the default.
/// </summary>
public enum EWCGABVariableType
{
    NONE,
    NUM,
    RND,
    AB_VALUE,
    POS_CS_C,
    TS_COST,
}
