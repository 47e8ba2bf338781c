/*
 * Declares no members; any value is an unnamed number.
 */
namespace SLGGame
{
    public enum GuildResEnum
    {
    }
}
