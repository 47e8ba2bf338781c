/// <summary>
/// Declares Hight, Mid, Low as 0 to 2; Hight is zero, so it is the default.
/// </summary>
public enum BRIDAVEXPingState
{
    Hight,
    Mid,
    Low,
}
