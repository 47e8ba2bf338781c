/// <summary>
/// Declares NONE, GEM, CARD_COIN, SILVER as 0 to 3; NONE is the default.
/// </summary>
public enum BRIDAVEXCurrency
{
    NONE,
    GEM,
    CARD_COIN,
    SILVER,
}
