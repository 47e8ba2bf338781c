/// <summary>
/// Declares NONE, then five more values numbered 1 to 5; NONE is default.
/// </summary>
public enum BRIDAVEXItemType
{
    NONE,
    CURRENCY,
    CARD,
    CARD_CHIP,
    RUNE_CHIP,
    ITEM,
}
