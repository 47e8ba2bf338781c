/// <summary>
/// Declares NONE, CHOOSE and REWARD; NONE is zero, so it is the default value.
/// </summary>
public enum BRIDAVEXItemUseType
{
    NONE,
    CHOOSE,
    REWARD,
}
