/// <summary>
/// Declares NONE, SCALE, ATTACK, DEFENSE as 0 to 3; NONE is the default.
/// </summary>
public enum BRIDAVEXMapRemark
{
    NONE,
    SCALE,
    ATTACK,
    DEFENSE,
}
