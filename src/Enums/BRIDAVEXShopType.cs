/// <summary>
/// Declares DAILY, GEM, RUNE; DAILY is zero, so it is the default value.
/// </summary>
public enum BRIDAVEXShopType
{
    DAILY,
    GEM,
    RUNE,
}
