/*
 * Gift states: Reach (zero) and Recieved, spelled as written.
 */
namespace SLGGame
{
    public enum GuildGiftState
    {
        Reach,
        Recieved,
    }
}
