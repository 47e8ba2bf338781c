/*
 * Kinds of clickable chat content; None is the default value.
 */
namespace SLGGame
{
    public enum ChatClickType
    {
        None,
        Coordinate,
        DreamCompetition,
        Report,
        GuildRecruit,
    }
}
