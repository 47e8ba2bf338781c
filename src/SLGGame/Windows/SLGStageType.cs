/// <summary>
/// 游戏关卡类型
/// </summary>
public enum SLGStageType
{
    /// <summary>
    /// Value 0, so an unset stage field of this type reads as NONE.
    /// </summary>
    NONE,
    MAIN,
    BATTLE,
    BATTLEREPLAY,
    ARENA,
    GUIDE,
    TUTORIAL,
    SEIGNIOR,
}
