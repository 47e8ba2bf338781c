/// <summary>
/// Declares DAILY_SHOP, RUNE_SHOP, REST_CHIP_BUY_COUNT; DAILY_SHOP is zero and the default.
/// </summary>
public enum BRIDAVEXRefreshType
{
    DAILY_SHOP,
    RUNE_SHOP,
    REST_CHIP_BUY_COUNT,
}
