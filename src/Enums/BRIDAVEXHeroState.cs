/// <summary>
/// Declares six values numbered 0 to 5, with NONE first as the default.
/// </summary>
public enum BRIDAVEXHeroState
{
    NONE,
    CAN_DISPATCH,
    DISPATCHED,
    DEATH,
    RELIVE_ING,
    RECYCLE_ING,
}
