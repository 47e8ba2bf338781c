/// <summary>
/// Declares six values numbered 0 to 5; RACE_TEST is zero, so it is the default.
/// </summary>
public enum EWCGGUIDungeonType
{
    RACE_TEST,
    PVE_TEST,
    QUALIFYING,
    PVP,
    PVE_AI_TEST,
    CUSTOM_BATTLE,
}
