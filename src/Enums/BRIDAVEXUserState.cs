/// <summary>
/// Declares six values numbered 0 to 5; IDLE is zero, so it is the default.
/// </summary>
public enum BRIDAVEXUserState
{
    IDLE,
    BATTLE,
    TEAMING,
    SEARCHING,
    CONFIRMING,
    CUSTOM_TEAMING,
}
