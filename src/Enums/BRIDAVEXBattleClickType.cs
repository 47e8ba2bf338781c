/// <summary>
/// Declares LIFT then PRESS; LIFT is zero, so it is the default value.
/// </summary>
public enum BRIDAVEXBattleClickType
{
    LIFT,
    PRESS,
}
