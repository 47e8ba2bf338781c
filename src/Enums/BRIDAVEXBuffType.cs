/// <summary>
/// Declares NONE, BUFF and DEBUFF; NONE is zero, so it is the default value.
/// </summary>
public enum BRIDAVEXBuffType
{
    NONE,
    BUFF,
    DEBUFF,
}
