/// <summary>
/// Declares four values numbered 0 to 3; NOW_WEEk is zero, so it is the default.
/// </summary>
public enum ERefrshStartRefer
{
    NOW_WEEk,
    NOW_DAY,
    NOW_HOUR,
    NOW_SEC,
}
