/// <summary>
/// Declares NONE, then six more values numbered 1 to 6; NONE is the default.
/// </summary>
public enum BRIDAVEXTutorialEffectDragWndType
{
    NONE,
    ARM,
    HERO,
    BUILDING,
    HERO_SKILL,
    TEAM_SKILL,
    SPECIAL_BUILD,
}
