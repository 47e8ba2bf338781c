/// <summary>
/// Declares NORMAL, ADD, REDUCE; NORMAL is zero, so it is the default value.
/// </summary>
public enum BRIDAVEXResourceTipType
{
    NORMAL,
    ADD,
    REDUCE,
}
