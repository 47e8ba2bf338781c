/// <summary>
/// Declares NONE, LINE, PARABOLA, DIRECTION as 0 to 3; NONE is the default.
/// </summary>
public enum BRIDAVEXBulletType
{
    NONE,
    LINE,
    PARABOLA,
    DIRECTION,
}
