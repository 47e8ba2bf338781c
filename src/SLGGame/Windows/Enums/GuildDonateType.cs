/*
 * Donate kinds; None is zero, then Normal and Advanced.
 */
namespace SLGGame
{
    public enum GuildDonateType
    {
        None,
        Normal,
        Advanced,
    }
}
