/// <summary>
/// Declares NONE, then WOOD, METAL, BODY, STONE as 1 to 4; NONE is default.
/// </summary>
public enum BRIDAVEXDefenseMaterialType
{
    NONE,
    WOOD,
    METAL,
    BODY,
    STONE,
}
