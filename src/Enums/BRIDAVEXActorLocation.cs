/// <summary>
/// Declares NONE, DEVELOP and HERO; NONE is zero, so it is the default value.
/// </summary>
public enum BRIDAVEXActorLocation
{
    NONE,
    DEVELOP,
    HERO,
}
