/*
 * Guild window tabs; GuildInfo is the zero default tab.
 */
namespace SLGGame
{
    public enum GuildTogType
    {
        GuildInfo,
        GuildMember,
        GuildApply,
        GuildCity,
    }
}
