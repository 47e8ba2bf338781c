/*
 * Guild apply modes; only Free is defined, with value zero.
 */
namespace SLGGame
{
    public enum GuildApplyMode
    {
        Free,
    }
}
