/*
 * Shortcut entry kinds; Team is the zero default value.
 */
namespace SLGGame
{
    public enum ShortcutEntryItmeType
    {
        Team,
        Solider,
        Hospital,
        Science,
        Apparatus,
        Astrology,
        Altar,
        Visit,
        Guild,
    }
}
