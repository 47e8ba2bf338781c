/*
 * Chat message kinds; Text is the zero default value here.
 */
namespace SLGGame
{
    public enum ChatType
    {
        Text,
        Emoji,
        Coordinate,
        GuildInfo,
        WarReport,
    }
}
