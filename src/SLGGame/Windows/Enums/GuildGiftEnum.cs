/*
 * Guild gift kinds; None is zero, then Normal and Rare.
 */
namespace SLGGame
{
    public enum GuildGiftEnum
    {
        None,
        Normal,
        Rare,
    }
}
