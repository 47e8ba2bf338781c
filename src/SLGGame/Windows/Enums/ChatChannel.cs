/*
 * Chat channels; None is the zero value, before World.
 */
namespace SLGGame
{
    public enum ChatChannel
    {
        None,
        World,
        Guild,
        System,
        GuildRecruit,
    }
}
